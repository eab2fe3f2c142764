using UnityEngine;

/// <summary>
/// Auto generated view bindings for the DayCountView View.
/// Bind to viewmodel <see cref="CampaignManagerController"/>.<see cref="CampaignManager"/>
/// </summary>
public class DayCountViewViewBase : CampaignManagerViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for DayCount
    ///
    /// Editor category: DayCount
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("DayCountChanged")]
    [UFToggleGroup("DayCount")]
    public bool _BindDayCount = true;
    
    /// <summary>
    /// requests a view model from the campaign manager controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // CampaignManagerController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<CampaignManagerController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void DayCountChanged(int value)
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Only DayCount is bound here. DayNightViewViewBase binds TotalDays as well.
		if (_BindDayCount)
		{
			// DayCountChanged receives the new count as an int.
			this.BindProperty(CampaignManager._DayCountProperty, DayCountChanged);
		}
	}
}
