using UnityEngine;

/// <summary>
/// Auto generated view bindings for the StaffSelectionManagerView View.
/// Bind to viewmodel <see cref="StaffSelectionManagerController"/>.<see cref="StaffSelectionManager"/>
/// </summary>
public class StaffSelectionManagerViewViewBase : StaffSelectionManagerViewBase
{ 
    /// <summary>
    /// requests a view model from the staff selection manager controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // StaffSelectionManagerController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<StaffSelectionManagerController>());
    }
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// This adds no bindings of its own, so only the base class's wiring applies to this view.
		base.Bind();
	}
}
