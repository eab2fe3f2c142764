using UnityEngine;

/// <summary>
/// Auto generated view bindings for the DistrictSelectionManagerView View.
/// Bind to viewmodel <see cref="DistrictSelectionManagerController"/>.<see cref="DistrictSelectionManager"/>
/// </summary>
public class DistrictSelectionManagerViewViewBase : DistrictSelectionManagerViewBase
{ 
    /// <summary>
    /// requests a view model from the district selection manager controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // DistrictSelectionManagerController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<DistrictSelectionManagerController>());
    }
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// This adds no bindings of its own, so only the base class's wiring applies.
		base.Bind();
	}
}
