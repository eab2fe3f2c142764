using UnityEngine;
using UnityEngine.UI;

// View class for 'StaffSelection'.
public class StaffSelectionViewViewBase : StaffSelectionViewBase
{
    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<StaffSelectionController>());
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        // This view adds no bindings, so only base bindings on StaffSelection apply.
        base.Bind();
    }
}
