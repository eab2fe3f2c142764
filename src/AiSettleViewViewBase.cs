/*
 * Settle view on the model requested from SettleController; Bind hooks DoSettleExecuted, empty
 * unless a subclass overrides it, to the DoSettle command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AiSettleViewViewBase : SettleViewBase
{

	/// <summary>
	/// Setting this false leaves the DoSettle command unbound.
	/// </summary>
	[UFToggleGroup("DoSettle")]
	[HideInInspector]
	public bool _BindDoSettle = true;
	
	public AiSettleViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<SettleController>());
	}
	
	public virtual void DoSettleExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindDoSettle) {ViewBindings.BindCommandExecuted(this, Settle.DoSettle, DoSettleExecuted );}
	}
}
