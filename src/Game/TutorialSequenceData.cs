/*
 * Serializable inspector data for one tutorial step: its localization text id, the number it
 * shows, and a display object that TutorialSetPanel labels and shows or hides.
 */
using UnityEngine;
using Common.Signal;

namespace Game
{
[System.Serializable]
internal class TutorialSequenceData
{
    public string TextId
    {
        get { return textId; }
    }

    public int SequenceNumber
    {
        get { return sequenceNumber; }
    }

    internal TutorialSequenceDisplay SequenceDisplay
    {
        get { return sequenceDisplay; }
    }

    [SerializeField]
    private string textId;
    [SerializeField]
    private int sequenceNumber;
    [SerializeField]
    private TutorialSequenceDisplay sequenceDisplay;
}
} // namespace Game
