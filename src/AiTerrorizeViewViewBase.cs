using UnityEngine;
using UnityEngine.UI;

// Defines the view and its main bindings. Extend this class and add your own extensions for custom logic.
public class AiTerrorizeViewViewBase : TerrorizeViewBase
{
    // Enables or disables binding for the 'DoTerrorize' command.
    [UFToggleGroup("DoTerrorize")]
    [HideInInspector]
    public bool _BindDoTerrorize = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // This view shares TerrorizeController with TerrorizeViewViewBase but binds no district or
        // budget.
        return RequestViewModel(GameManager.Container.Resolve<TerrorizeController>());
    }

    /// <summary>
    /// Handle the <see cref="Terrorize.DoTerrorize"/> command.
    /// </summary>
    public virtual void DoTerrorizeExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        if(_BindDoTerrorize)
        {
            // DoTerrorize is the only binding, so the flag decides whether the hook is ever
            // called.
            ViewBindings.BindCommandExecuted(this, Terrorize.DoTerrorize, DoTerrorizeExecuted);
        }
    }
}
