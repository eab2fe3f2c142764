/*
 * Investigate view on the model requested from InvestigateController; Bind hooks
 * DoInvestigateExecuted, empty unless a subclass overrides it, to the DoInvestigate command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AiInvestigateViewViewBase : InvestigateViewBase
{

	/// <summary>
	/// Setting this false leaves the DoInvestigate command unbound.
	/// </summary>
	[UFToggleGroup("DoInvestigate")]
	[HideInInspector]
	public bool _BindDoInvestigate = true;
	
	public AiInvestigateViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InvestigateController>());
	}
	
	public virtual void DoInvestigateExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindDoInvestigate) {ViewBindings.BindCommandExecuted(this, Investigate.DoInvestigate, DoInvestigateExecuted );}
	}
}
