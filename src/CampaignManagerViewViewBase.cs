using UnityEngine;

/// <summary>
/// Auto generated view bindings for the CampaignManagerView View.
/// Bind to viewmodel <see cref="CampaignManagerController"/>.<see cref="CampaignManager"/>
/// </summary>
public class CampaignManagerViewViewBase : CampaignManagerViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for CampaignState
    ///
    /// Editor category: CampaignState
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("CampaignStateChanged")]
    [UFToggleGroup("CampaignState")]
    public bool _BindCampaignState = true;
    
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
    public virtual void CampaignStateChanged(Invert.StateMachine.State value)
	{
	  // Each check is an independent if, and `is` also matches derived state types. A null value
	  // or any other state calls none of the four hooks.
	  if (value is CampaignStart ) OnCampaignStart();
	  if (value is DayToDay ) OnDayToDay();
	  if (value is LastDay ) OnLastDay();
	  if (value is ElectionDay ) OnElectionDay();
	}
	
	/// <summary>
    /// Called when the campaign enters the CampaignStart state
    /// </summary>
    public virtual void OnCampaignStart()
	{
	}
	
	/// <summary>
    /// Called when the campaign enters the DayToDay state
    /// </summary>
    public virtual void OnDayToDay()
	{
	}
	
	/// <summary>
    /// Called when the campaign enters the LastDay state
    /// </summary>
    public virtual void OnLastDay()
	{
	}
	
	/// <summary>
    /// Called when the campaign enters the ElectionDay state
    /// </summary>
    public virtual void OnElectionDay()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		if (_BindCampaignState)
		{
			// The On* hooks are reached only through CampaignStateChanged. An override of it that
			// skips the base call silences all four.
			this.BindProperty(CampaignManager._CampaignStateProperty, CampaignStateChanged);
		}
	}
}
