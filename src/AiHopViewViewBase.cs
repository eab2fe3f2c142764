/*
 * Hop view on the model requested from HopController; Bind hooks DoHopExecuted, empty unless a
 * subclass overrides it, to the DoHop command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AiHopViewViewBase : HopViewBase
{

	/// <summary>
	/// Setting this false leaves the DoHop command unbound.
	/// </summary>
	[UFToggleGroup("DoHop")]
	[HideInInspector]
	public bool _BindDoHop = true;
	
	public AiHopViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<HopController>());
	}
	
	public virtual void DoHopExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindDoHop) {ViewBindings.BindCommandExecuted(this, Hop.DoHop, DoHopExecuted );}
	}
}
