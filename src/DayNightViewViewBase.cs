using UnityEngine;

/// <summary>
/// Auto generated view bindings for the DayNightView View.
/// Bind to viewmodel <see cref="CampaignManagerController"/>.<see cref="CampaignManager"/>
/// </summary>
public class DayNightViewViewBase : CampaignManagerViewBase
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
    /// Bind to this field to receive value change notification for TotalDays
    ///
    /// Editor category: TotalDays
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("TotalDaysChanged")]
    [UFToggleGroup("TotalDays")]
    public bool _BindTotalDays = true;
    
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
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void TotalDaysChanged(int value)
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// DayCount and TotalDays arrive in separate hooks. A ratio such as day 3 of 10 = 0.3 needs
		// the latest value of each cached, and a cached total still at 0 must not be used as a
		// divisor.
		if (_BindDayCount)
		{
			this.BindProperty(CampaignManager._DayCountProperty, DayCountChanged);
		}
		if (_BindTotalDays)
		{
			this.BindProperty(CampaignManager._TotalDaysProperty, TotalDaysChanged);
		}
	}
}
