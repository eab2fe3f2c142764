/*
 * Tutorial settings view whose model is requested from the resolved TutorialManagerController;
 * Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialSettingsViewViewBase : TutorialManagerViewBase
{
	public TutorialSettingsViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<TutorialManagerController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
