using UnityEngine;
using UnityEngine.UI;

// Defines the view and its main bindings. Extend this class and add your own extensions for custom logic.
public class AiFabricateViewViewBase : FabricateViewBase
{
    // Enables or disables binding for the 'DoFabricate' command.
    [UFToggleGroup("DoFabricate")]
    [HideInInspector]
    public bool _BindDoFabricate = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // This view shares FabricateController with FabricateViewViewBase but skips SetDistrict
        // and Budget.
        return RequestViewModel(GameManager.Container.Resolve<FabricateController>());
    }

    /// <summary>
    /// Handle the <see cref="Fabricate.DoFabricate"/> command.
    /// </summary>
    public virtual void DoFabricateExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        // DoFabricate is the only binding, so turning the flag off leaves this view unbound apart
        // from base bindings.
        if(_BindDoFabricate)
        {
            ViewBindings.BindCommandExecuted(this, Fabricate.DoFabricate, DoFabricateExecuted);
        }
    }
}
