using UnityEngine;

/// <summary>
/// Auto generated view bindings for the DistrictMiniInfoManagerView View.
/// Bind to viewmodel <see cref="DistrictSelectionManagerController"/>.<see cref="DistrictSelectionManager"/>
/// </summary>
public class DistrictMiniInfoManagerViewViewBase : DistrictSelectionManagerViewBase
{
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
    public virtual void SelectDistrictExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Only the SelectDistrict command is hooked. The SelectedDistrict value is not bound by
		// this view.
		if (_BindSelectDistrict)
		{
			this.BindCommandExecuted(DistrictSelectionManager.SelectDistrict, SelectDistrictExecuted );
		}
	}
}
