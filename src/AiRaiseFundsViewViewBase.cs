using UnityEngine;
using UnityEngine.UI;

// Defines the view and its main bindings. Extend this class and add your own extensions for custom logic.
public class AiRaiseFundsViewViewBase : RaiseFundsViewBase
{
    // Enables or disables binding for the 'DoRaiseFunds' command.
    [UFToggleGroup("DoRaiseFunds")]
    [HideInInspector]
    public bool _BindDoRaiseFunds = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // This view shares RaiseFundsController with RaiseFundsViewViewBase, but it binds only the
        // DoRaiseFunds command.
        return RequestViewModel(GameManager.Container.Resolve<RaiseFundsController>());
    }

    /// <summary>
    /// Handle the <see cref="RaiseFunds.DoRaiseFunds"/> command.
    /// </summary>
    public virtual void DoRaiseFundsExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        // With the flag off, this view reacts to no raise-funds command at all, because nothing
        // else is bound.
        if(_BindDoRaiseFunds)
        {
            ViewBindings.BindCommandExecuted(this, RaiseFunds.DoRaiseFunds, DoRaiseFundsExecuted);
        }
    }
}
