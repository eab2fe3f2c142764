/*
 * Tutorial manager view on the model requested from TutorialManagerController; Bind hooks
 * OpenExecuted, empty unless a subclass overrides it, to the Open command.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialManagerViewViewBase : TutorialManagerViewBase
{

	/// <summary>
	/// Setting this false leaves the Open command unbound.
	/// </summary>
	[UFToggleGroup("Open")]
	[HideInInspector]
	public bool _BindOpen = true;
	
	public TutorialManagerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<TutorialManagerController>());
	}
	
	public virtual void OpenExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindOpen) {ViewBindings.BindCommandExecuted(this, TutorialManager.Open, OpenExecuted );}
	}
}
