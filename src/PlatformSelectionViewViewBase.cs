using UnityEngine;
using UnityEngine.UI;

// View class for 'ModelCenter'.
public class PlatformSelectionViewViewBase : ModelCenterViewBase
{
    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ModelCenterController>());
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        // This view adds no bindings, so only those of ModelCenterViewBase apply.
        base.Bind();
    }
}
