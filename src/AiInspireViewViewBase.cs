/*
 * Inspire view on the model requested from InspireController; Bind hooks DoInspireExecuted, empty
 * unless a subclass overrides it, to the DoInspire command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AiInspireViewViewBase : InspireViewBase
{

	/// <summary>
	/// Setting this false leaves the DoInspire command unbound.
	/// </summary>
	[UFToggleGroup("DoInspire")]
	[HideInInspector]
	public bool _BindDoInspire = true;
	
	public AiInspireViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InspireController>());
	}
	
	public virtual void DoInspireExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindDoInspire) {ViewBindings.BindCommandExecuted(this, Inspire.DoInspire, DoInspireExecuted );}
	}
}
