/*
 * Pages through a tutorial's localized steps. Awake sets the header from headerTextId, numbers
 * every step's display and shows step 0. Next and Previous move the index, clamped to the
 * sequence, and redraw. All text comes from LocalizationCenter using ids prefixed with Tutorial/.
 * Each redraw hides every step display, then labels the fixed display Start on the first step, End
 * on the last, and the step number in between, where that step's own display is also shown.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
internal class TutorialSetPanel: MonoBehaviour
{
    [SerializeField]
    private string headerTextId;
    [SerializeField]
    private TutorialSequenceData[] sequence;
    [SerializeField]
    private Text headerLabel;
    [SerializeField]
    private TutorialSequenceDisplay fixedSequenceDisplay;
    [SerializeField]
    private Text tutorialTextLabel;
    [SerializeField]
    private GameObject nextButton;
    [SerializeField]
    private GameObject dummyEventSystem;

    private int currentSequence;

    private void Awake()
    {
        Assertion.AssertNotEmpty(headerTextId);
        Assertion.Assert(sequence.Length > 0);
        Assertion.AssertNotNull(headerLabel);
        Assertion.AssertNotNull(fixedSequenceDisplay);
        Assertion.AssertNotNull(tutorialTextLabel);
        Assertion.AssertNotNull(nextButton);
        Assertion.AssertNotNull(dummyEventSystem);

        // If EventSystem is already in scene take out the placeholder one.
        if(GameObject.Find(EVENT_SYSTEM) != null) {
            Object.DestroyImmediate(dummyEventSystem);
        }
        headerLabel.text = LocalizationCenter.GetTranslation(TUTORIAL_BASE_FILENAME+headerTextId);

        PrepareSequenceDisplayNumbers();

        currentSequence = 0;
        UpdateDisplay();
    }

    private void PrepareSequenceDisplayNumbers()
    {
        for(int i = 0; i < sequence.Length; ++i) {
            TutorialSequenceData currentData = sequence[i];
            if(currentData.SequenceDisplay != null) {
                // Numbers are written once here; later redraws only toggle the displays'
                // visibility.
                currentData.SequenceDisplay.UpdateNumberLabel(currentData.SequenceNumber);
            }
        }
    }

    private void UpdateDisplay()
    {
        TutorialSequenceData data = sequence[currentSequence];
        tutorialTextLabel.text = LocalizationCenter.GetTranslation(TUTORIAL_BASE_FILENAME+data.TextId);

        UpdateSequenceDisplay();
    }

    private void UpdateSequenceDisplay()
    {
        for(int i = 0; i < sequence.Length; ++i) {
            TutorialSequenceData data = sequence[i];
            if(data.SequenceDisplay != null) {
                data.SequenceDisplay.gameObject.SetActive(false);
            }
        }

        ToggleVisibilityOfNextButton();

        // The first-step check comes first, so a one-step sequence shows Start and has no Next
        // button.
        if(currentSequence == 0) {
            fixedSequenceDisplay.UpdateNumberLabel("Start");
        }
        else if(currentSequence == sequence.Length-1) {
            fixedSequenceDisplay.UpdateNumberLabel("End");
        }
        else {
            TutorialSequenceData data = sequence[currentSequence];
            // Middle steps are expected to have a SequenceDisplay, since it is used here without
            // the null check applied in the loops above.
            data.SequenceDisplay.gameObject.SetActive(true);
            fixedSequenceDisplay.UpdateNumberLabel(data.SequenceNumber);
        }
    }

    private void ToggleVisibilityOfNextButton()
    {
        // The Next button is hidden only on the last step.
        if(currentSequence == sequence.Length-1) {
            nextButton.SetActive(false);
        }
        else {
            nextButton.SetActive(true);
        }
    }   

    public void Next()
    {
        ++currentSequence;
        // Clamping makes Next on the last step redraw that same step: with 5 steps, index 4
        // becomes 5 and is clamped back to 4.
        currentSequence = Mathf.Clamp(currentSequence, 0, sequence.Length-1);
        UpdateDisplay();
    }

    public void Previous()
    {
        --currentSequence;
        // From step 0 the index becomes -1 and is clamped back to 0.
        currentSequence = Mathf.Clamp(currentSequence, 0, sequence.Length-1);
        UpdateDisplay();
    }

    private const string EVENT_SYSTEM = "EventSystem";

    private const string TUTORIAL_BASE_FILENAME = "Tutorial/";
}
} // namespace Game
