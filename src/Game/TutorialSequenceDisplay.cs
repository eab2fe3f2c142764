/*
 * Shows a tutorial step's marker in one label, either as a number converted with ToString or as
 * given text such as Start or End.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
internal class TutorialSequenceDisplay: MonoBehaviour
{
    [SerializeField]
    private Text numberLabel;

    public void UpdateNumberLabel(int number)
    {
        numberLabel.text = number.ToString();
    }

    public void UpdateNumberLabel(string text)
    {
        numberLabel.text = text;
    }
} // TutorialSequenceDisplay
} // namespace Game
