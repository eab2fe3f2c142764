/*
 * Concrete CandidatesManager view base: it creates its model through a container-resolved
 * CandidatesManagerController and, in Bind, wires the manager to empty virtual hooks. The
 * CurrentCandidate property, three commands (SwitchTurn, InitializeCandidates, InitialSwitchTurn)
 * and the Candidates collection each have an inspector toggle, on by default, that decides whether
 * their hook is attached. Subclasses override the hooks to react.
 */
using UnityEngine;

public class CandidatesManagerViewViewBase : CandidatesManagerViewBase {
	[HideInInspector]
	[UFToggleGroup("CurrentCandidate")]
    public bool _BindCurrentCandidate = true;

	[UFToggleGroup("SwitchTurn")]
	[HideInInspector]
	public bool _BindSwitchTurn = true;

	[UFToggleGroup("InitializeCandidates")]
	[HideInInspector]
	public bool _BindInitializeCandidates = true;

	[HideInInspector]
    [UFToggleGroup("InitialSwitchTurn")]
	public bool _BindInitialSwitchTurn = true;

	[HideInInspector]
    [UFToggleGroup("Candidates")]
	public bool _BindCandidates = true;
	


	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
	}

    public virtual void CurrentCandidateChanged(CandidateViewModel value) {}
    /// <summary>
    /// Hooked to the SwitchTurn command; it takes no arguments, so any turn state has to be read
    /// from CandidatesManager.
    /// </summary>
    public virtual void SwitchTurnExecuted() {}
    public virtual void InitializeCandidatesExecuted() {}
    public virtual void InitialSwitchTurnExecuted() {}
    /// <summary>
    /// Called with each CandidateViewModel added to the Candidates collection; CandidatesRemoved
    /// receives each one taken out.
    /// </summary>
    public virtual void CandidatesAdded(CandidateViewModel item) {}
    public virtual void CandidatesRemoved(CandidateViewModel item) {}
   
   	public override void Bind() {
		base.Bind();
		
		if(_BindCurrentCandidate){
			ViewBindings.BindProperty<CandidateViewModel>(this, this.CandidatesManager._CurrentCandidateProperty, CurrentCandidateChanged, true);
		}
		if(_BindSwitchTurn){
			ViewBindings.BindCommandExecuted(this, this.CandidatesManager.SwitchTurn, SwitchTurnExecuted);
		}
		if(_BindInitializeCandidates){
			ViewBindings.BindCommandExecuted(this, this.CandidatesManager.InitializeCandidates, InitializeCandidatesExecuted);
		}
		if(_BindInitialSwitchTurn){
			ViewBindings.BindCommandExecuted(this, this.CandidatesManager.InitialSwitchTurn, InitialSwitchTurnExecuted);
		}
		if(_BindCandidates){
			ViewBindings.BindCollection<CandidateViewModel>(this, this.CandidatesManager._CandidatesProperty, CandidatesAdded, CandidatesRemoved);
		}
	}
}
