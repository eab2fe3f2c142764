/*
 * Expel view on the model requested from ExpelController; Bind hooks DoExpelExecuted, empty unless
 * a subclass overrides it, to the DoExpel command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AiExpelViewViewBase : ExpelViewBase
{

	/// <summary>
	/// Setting this false leaves the DoExpel command unbound.
	/// </summary>
	[UFToggleGroup("DoExpel")]
	[HideInInspector]
	public bool _BindDoExpel = true;
	
	public AiExpelViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ExpelController>());
	}
	
	public virtual void DoExpelExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindDoExpel) {ViewBindings.BindCommandExecuted(this, Expel.DoExpel, DoExpelExecuted );}
	}
}
