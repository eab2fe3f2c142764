/*
 * Concrete CandidatesManager view base that creates its model via a container-resolved
 * CandidatesManagerController and, when the toggle is on, routes CurrentCandidate changes to the
 * overridable CurrentCandidateChanged.
 */
using UnityEngine;

public class CandidatesHudPanelViewViewBase : CandidatesManagerViewBase {
	[HideInInspector]
	[UFToggleGroup("CurrentCandidate")]
    public bool _BindCurrentCandidate = true;
	


	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
	}

    public virtual void CurrentCandidateChanged(CandidateViewModel value) {}
   
   	public override void Bind() {
		base.Bind();
		
		if(_BindCurrentCandidate){
			ViewBindings.BindProperty<CandidateViewModel>(this, this.CandidatesManager._CurrentCandidateProperty, CurrentCandidateChanged, true);
		}
	}
}
