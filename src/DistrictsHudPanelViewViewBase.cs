using UnityEngine;

/// <summary>
/// Auto generated view bindings for the DistrictsHudPanelView View.
/// Bind to viewmodel <see cref="DistrictSelectionManagerController"/>.<see cref="DistrictSelectionManager"/>
/// </summary>
public class DistrictsHudPanelViewViewBase : DistrictSelectionManagerViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for SelectedDistrict
    ///
    /// Editor category: SelectedDistrict
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SelectedDistrict")]
    public bool _BindSelectedDistrict = true;
    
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
    /// <param name="value">new property value</param>
    public virtual void SelectedDistrictChanged(DistrictViewModel value)
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. _BindSelectedDistrict is read only here, at bind time.
		base.Bind();
		// The SelectDistrict command is not hooked here, so this panel reacts only through
		// SelectedDistrictChanged.
		if (_BindSelectedDistrict)
		{
			this.BindProperty(DistrictSelectionManager._SelectedDistrictProperty, SelectedDistrictChanged);
		}
	}
}
