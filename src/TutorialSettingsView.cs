/*
 * Shows the tutorial-enabled flag on a toggle at Start and forwards new toggle values to the view
 * model.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialSettingsView : TutorialSettingsViewViewBase
{
    [SerializeField]
    private Toggle enabledToggle;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(enabledToggle);
    }

    public override void Start()
    {
        base.Start();
        UpdateDisplay();
    }

    private void UpdateDisplay()
    {
        enabledToggle.isOn = TutorialManager.TutorialsEnabled;
    }

    /// <summary>
    /// Write-only, so a UI toggle event can push its value into the command.
    /// </summary>
    public bool ToggleValue
    {
        set
        {
            ExecuteSetTutorialsEnabled(value);
        }
    }
}
