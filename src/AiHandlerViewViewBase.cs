using UnityEngine;

/// <summary>
/// Auto generated view bindings for the AiHandlerView View.
/// Bind to viewmodel <see cref="CandidatesManagerController"/>.<see cref="CandidatesManager"/>
/// </summary>
public class AiHandlerViewViewBase : CandidatesManagerViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command SwitchTurn is executed.
    ///
    /// Editor category: SwitchTurn
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SwitchTurn")]
    public bool _BindSwitchTurn = true;

	/// <summary>
    /// Bind to this field to receive notification when command InitializeCandidates is executed.
    ///
    /// Editor category: InitializeCandidates
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("InitializeCandidates")]
    public bool _BindInitializeCandidates = true;

	/// <summary>
    /// Bind to this field to receive notification when command InitialSwitchTurn is executed.
    ///
    /// Editor category: InitialSwitchTurn
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("InitialSwitchTurn")]
    public bool _BindInitialSwitchTurn = true;
    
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
    public virtual void SwitchTurnExecuted()
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void InitializeCandidatesExecuted()
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void InitialSwitchTurnExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. The flags below are read only here, at bind time.
		base.Bind();
		if (_BindSwitchTurn)
		{
			// Each command gets its own hook with no arguments, so turn state has to be read from
			// the view model.
			this.BindCommandExecuted(CandidatesManager.SwitchTurn, SwitchTurnExecuted );
		}
		if (_BindInitializeCandidates)
		{
			this.BindCommandExecuted(CandidatesManager.InitializeCandidates, InitializeCandidatesExecuted );
		}
		if (_BindInitialSwitchTurn)
		{
			// InitialSwitchTurn is a separate command from SwitchTurn, so code in
			// SwitchTurnExecuted does not run when InitialSwitchTurn executes.
			this.BindCommandExecuted(CandidatesManager.InitialSwitchTurn, InitialSwitchTurnExecuted );
		}
	}
}
