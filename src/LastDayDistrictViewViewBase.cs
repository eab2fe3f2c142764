using UnityEngine;

/// <summary>
/// Auto generated view bindings for the LastDayDistrictView View.
/// Bind to viewmodel <see cref="LastDayActionController"/>.<see cref="LastDayAction"/>
/// </summary>
public class LastDayDistrictViewViewBase : LastDayActionViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for CandidateName
    ///
    /// Editor category: CandidateName
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("CandidateNameChanged")]
    [UFToggleGroup("CandidateName")]
    public bool _BindCandidateName = true;

	/// <summary>
    /// Bind to this field to receive notification when command Ready is executed.
    ///
    /// Editor category: Ready
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("Ready")]
    public bool _BindReady = true;
    
    /// <summary>
    /// requests a view model from the last day action controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // LastDayActionController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<LastDayActionController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void CandidateNameChanged(string value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void ReadyExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. The flags below are read only here, at bind time.
		base.Bind();
		if (_BindCandidateName)
		{
			// CandidateNameChanged receives a string, which can be null or empty.
			this.BindProperty(LastDayAction._CandidateNameProperty, CandidateNameChanged);
		}
		if (_BindReady)
		{
			// ReadyExecuted takes no arguments, so anything Ready changed has to be read from the
			// view model.
			this.BindCommandExecuted(LastDayAction.Ready, ReadyExecuted );
		}
	}
}
