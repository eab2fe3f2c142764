using UnityEngine;

/// <summary>
/// Auto generated view bindings for the StaffSelectorView View.
/// Bind to viewmodel <see cref="StaffSelectionManagerController"/>.<see cref="StaffSelectionManager"/>
/// </summary>
public class StaffSelectorViewViewBase : StaffSelectionManagerViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for SelectedStaff
    ///
    /// Editor category: SelectedStaff
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SelectedStaff")]
    public bool _BindSelectedStaff = true;

	/// <summary>
    /// Bind to this field to receive notification when command SelectStaff is executed.
    ///
    /// Editor category: SelectStaff
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SelectStaff")]
    public bool _BindSelectStaff = true;

	/// <summary>
    /// Bind to this field to receive notification when command SelectStaffSilently is executed.
    ///
    /// Editor category: SelectStaffSilently
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SelectStaffSilently")]
    public bool _BindSelectStaffSilently = true;
    
    /// <summary>
    /// requests a view model from the staff selection manager controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // This uses the same controller type as StaffSelectionManagerViewViewBase, and it must be
        // registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<StaffSelectionManagerController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void SelectedStaffChanged(StaffViewModel value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void SelectStaffExecuted()
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void SelectStaffSilentlyExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. The flags below are read only here, so toggling them after
		// Bind changes nothing.
		base.Bind();
		if (_BindSelectedStaff)
		{
			this.BindProperty(StaffSelectionManager._SelectedStaffProperty, SelectedStaffChanged);
		}
		if (_BindSelectStaff)
		{
			// SelectStaff and SelectStaffSilently each get their own hook. A reaction placed only
			// in SelectStaffExecuted does not run when SelectStaffSilently executes.
			this.BindCommandExecuted(StaffSelectionManager.SelectStaff, SelectStaffExecuted );
		}
		if (_BindSelectStaffSilently)
		{
			this.BindCommandExecuted(StaffSelectionManager.SelectStaffSilently, SelectStaffSilentlyExecuted );
		}
	}
}
