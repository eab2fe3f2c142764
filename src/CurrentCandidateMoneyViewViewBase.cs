using UnityEngine;

/// <summary>
/// Auto generated view bindings for the CurrentCandidateMoneyView View.
/// Bind to viewmodel <see cref="CandidatesManagerController"/>.<see cref="CandidatesManager"/>
/// </summary>
public class CurrentCandidateMoneyViewViewBase : CandidatesManagerViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for CurrentCandidate
    ///
    /// Editor category: CurrentCandidate
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("CurrentCandidate")]
    public bool _BindCurrentCandidate = true;
    
    /// <summary>
    /// requests a view model from the candidates manager controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // CandidatesManagerController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void CurrentCandidateChanged(CandidateViewModel value)
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// This binds the CurrentCandidate property itself, not the values inside the candidate it
		// holds. Those values need their own bindings.
		if (_BindCurrentCandidate)
		{
			this.BindProperty(CandidatesManager._CurrentCandidateProperty, CurrentCandidateChanged);
		}
	}
}
