using UnityEngine;

/// <summary>
/// Auto generated view bindings for the ElectionDayView View.
/// Bind to viewmodel <see cref="LastDaySettingsController"/>.<see cref="LastDaySettings"/>
/// </summary>
public class ElectionDayViewViewBase : LastDaySettingsViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for Player
    ///
    /// Editor category: Player
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("Player")]
    public bool _BindPlayer = true;

	/// <summary>
    /// Bind to this field to receive value change notification for AI
    ///
    /// Editor category: AI
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("AI")]
    public bool _BindAI = true;

	/// <summary>
    /// Bind to this field to receive value change notification for Districts
    ///
    /// Editor category: Districts
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("Districts")]
    public bool _BindDistricts = true;

	/// <summary>
    /// Bind to this field to receive notification when command TallyVotes is executed.
    ///
    /// Editor category: TallyVotes
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("TallyVotes")]
    public bool _BindTallyVotes = true;
    
    /// <summary>
    /// requests a view model from the last day settings controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // This uses the same controller type as LastDaySettingsViewViewBase, and it must be
        // registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<LastDaySettingsController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void PlayerChanged(CandidateViewModel value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void AIChanged(CandidateViewModel value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="item">added item</param>
    public virtual void DistrictsAdded(DistrictViewModel item)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="item">removed item</param>
    public virtual void DistrictsRemoved(DistrictViewModel item)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void TallyVotesExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. The flags below are read only here, so toggling them later
		// changes nothing.
		base.Bind();
		// Player and AI are bound as in LastDaySettingsViewViewBase. This view differs only in
		// hooking TallyVotes instead of StartElection.
		if (_BindPlayer)
		{
			this.BindProperty(LastDaySettings._PlayerProperty, PlayerChanged);
		}
		if (_BindAI)
		{
			this.BindProperty(LastDaySettings._AIProperty, AIChanged);
		}
		if (_BindDistricts)
		{
			// DistrictsAdded and DistrictsRemoved fire once per item, so per-district state in a
			// subclass stays in step only if it handles both.
			this.BindCollection(LastDaySettings._DistrictsProperty, DistrictsAdded, DistrictsRemoved);
		}
		if (_BindTallyVotes)
		{
			// TallyVotesExecuted takes no arguments, so the tallied results have to be read from
			// the view model.
			this.BindCommandExecuted(LastDaySettings.TallyVotes, TallyVotesExecuted );
		}
	}
}
