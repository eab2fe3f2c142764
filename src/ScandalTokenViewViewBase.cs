using UnityEngine;
using UnityEngine.UI;

// View class for 'Scandal'.
public class ScandalTokenViewViewBase : ScandalViewBase
{
    // Enables or disables binding for the 'TokenCount' property.
    [UFToggleGroup("TokenCount")]
    [HideInInspector]
    [UFRequireInstanceMethod("TokenCountChanged")]
    public bool _BindTokenCount = true;

    // Enables or disables binding for the 'State' property.
    [UFToggleGroup("State")]
    [HideInInspector]
    [UFRequireInstanceMethod("StateChanged")]
    public bool _BindState = true;

    // Enables or disables binding for the 'DisplayCount' property.
    [UFToggleGroup("DisplayCount")]
    [HideInInspector]
    public bool _BindDisplayCount = true;

    // Enables or disables binding for the 'UncheckedCount' property.
    [UFToggleGroup("UncheckedCount")]
    [HideInInspector]
    [UFRequireInstanceMethod("UncheckedCountChanged")]
    public bool _BindUncheckedCount = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Every property bound below belongs to the Scandal view model produced from this
        // controller.
        return RequestViewModel(GameManager.Container.Resolve<ScandalController>());
    }

    /// <summary>
    /// Called when the value of the 'TokenCount' property has changed.
    /// </summary>
    public virtual void TokenCountChanged(int value)
    {
    }

    /// <summary>
    /// Called when the value of the 'State' property has changed.
    /// </summary>
    public virtual void StateChanged(string value)
    {
    }

    /// <summary>
    /// Called when the value of the 'DisplayCount' property has changed.
    /// </summary>
    public virtual void DisplayCountChanged(int value)
    {
    }

    /// <summary>
    /// Called when the value of the 'UncheckedCount' property has changed.
    /// </summary>
    public virtual void UncheckedCountChanged(int value)
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        // Each of the four property bindings has its own flag, so any subset can be switched off
        // in the editor without affecting the rest.
        if(_BindTokenCount)
        {
            ViewBindings.BindProperty(this, Scandal._TokenCountProperty, TokenCountChanged, true);
        }
        if(_BindState)
        {
            // State arrives as a string, unlike the three int counts bound alongside it. Overrides
            // compare text, not numbers.
            ViewBindings.BindProperty(this, Scandal._StateProperty, StateChanged, true);
        }
        if(_BindDisplayCount)
        {
            // DisplayCountChanged is empty in this base, so the bound value has no visible effect
            // unless a subclass overrides the hook.
            ViewBindings.BindProperty(this, Scandal._DisplayCountProperty, DisplayCountChanged, true);
        }
        if(_BindUncheckedCount)
        {
            // UncheckedCount and TokenCount are separate properties, each with its own hook. An
            // override that needs both must read the other itself.
            ViewBindings.BindProperty(this, Scandal._UncheckedCountProperty, UncheckedCountChanged, true);
        }
    }
}
