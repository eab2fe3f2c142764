/*
 * Load panel view whose model is requested from the resolved PersistenceManagerController; Bind
 * only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadPanelViewViewBase : PersistenceManagerViewBase
{
	public LoadPanelViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PersistenceManagerController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
