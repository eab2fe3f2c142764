/*
 * People-power view on the model requested from PeoplePowerController; Bind hooks
 * DoPeoplePowerExecuted, empty unless a subclass overrides it, to the DoPeoplePower command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AiPeoplePowerViewViewBase : PeoplePowerViewBase
{

	/// <summary>
	/// Setting this false leaves the DoPeoplePower command unbound.
	/// </summary>
	[UFToggleGroup("DoPeoplePower")]
	[HideInInspector]
	public bool _BindDoPeoplePower = true;
	
	public AiPeoplePowerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PeoplePowerController>());
	}
	
	public virtual void DoPeoplePowerExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindDoPeoplePower) {ViewBindings.BindCommandExecuted(this, PeoplePower.DoPeoplePower, DoPeoplePowerExecuted );}
	}
}
