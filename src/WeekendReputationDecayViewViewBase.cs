/*
 * Reputation decay view on the model requested from ReputationDecayManagerController; after the
 * base bindings, Bind hooks ApplyReputationDecayExecuted, empty unless overridden, to the
 * ApplyReputationDecay command.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeekendReputationDecayViewViewBase : ReputationDecayManagerViewBase
{

	/// <summary>
	/// Setting this false leaves the ApplyReputationDecay command unbound, so the hook never runs
	/// through it.
	/// </summary>
	[UFToggleGroup("ApplyReputationDecay")]
	[HideInInspector]
	public bool _BindApplyReputationDecay = true;
	
	public WeekendReputationDecayViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ReputationDecayManagerController>());
	}
	
	public virtual void ApplyReputationDecayExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindApplyReputationDecay) {ViewBindings.BindCommandExecuted(this, ReputationDecayManager.ApplyReputationDecay, ApplyReputationDecayExecuted );}
	}
}
