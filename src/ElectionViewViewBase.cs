using UnityEngine;
using UnityEngine.UI;

// Defines the view and its main bindings. Extend this class and add your own extensions for custom logic.
public class ElectionViewViewBase : ModelCenterViewBase
{
    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Election, map, platform and final setup views all resolve ModelCenterController.
        return RequestViewModel(GameManager.Container.Resolve<ModelCenterController>());
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
    }
}
