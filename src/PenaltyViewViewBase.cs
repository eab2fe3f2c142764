using UnityEngine;
using UnityEngine.UI;

// View class for 'Penalty'.
public class PenaltyViewViewBase : PenaltyViewBase
{
    // Enables or disables binding for the 'Dismiss' command.
    [UFToggleGroup("Dismiss")]
    [HideInInspector]
    public bool _BindDismiss = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PenaltyController>());
    }

    /// <summary>
    /// Handle the <see cref="Penalty.Dismiss"/> command.
    /// </summary>
    public virtual void DismissExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        // Base bindings come first, and Dismiss is the only binding this view adds.
        base.Bind();
        if(_BindDismiss)
        {
            // DismissExecuted is empty here, so the command changes nothing on screen until a
            // subclass overrides it.
            ViewBindings.BindCommandExecuted(this, Penalty.Dismiss, DismissExecuted);
        }
    }
}
