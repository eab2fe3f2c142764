using UnityEngine;

/// <summary>
/// Auto generated view bindings for the DistrictInfoPanelView View.
/// Bind to viewmodel <see cref="DistrictSelectionManagerController"/>.<see cref="DistrictSelectionManager"/>
/// </summary>
public class DistrictInfoPanelViewViewBase : DistrictSelectionManagerViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command ShowDistrictInfo is executed.
    ///
    /// Editor category: ShowDistrictInfo
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("ShowDistrictInfo")]
    public bool _BindShowDistrictInfo = true;

	/// <summary>
    /// Bind to this field to receive notification when command SelectDistrict is executed.
    ///
    /// Editor category: SelectDistrict
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SelectDistrict")]
    public bool _BindSelectDistrict = true;
    
    /// <summary>
    /// requests a view model from the district selection manager controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // DistrictSelectionManagerController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<DistrictSelectionManagerController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void ShowDistrictInfoExecuted()
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void SelectDistrictExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. The flags below are read only here, at bind time.
		base.Bind();
		// ShowDistrictInfo and SelectDistrict are separate commands with separate hooks. A panel
		// that reacts in only one hook ignores the other command.
		if (_BindShowDistrictInfo)
		{
			this.BindCommandExecuted(DistrictSelectionManager.ShowDistrictInfo, ShowDistrictInfoExecuted );
		}
		if (_BindSelectDistrict)
		{
			this.BindCommandExecuted(DistrictSelectionManager.SelectDistrict, SelectDistrictExecuted );
		}
	}
}
