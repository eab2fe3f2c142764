/*
 * Persistence manager view whose model is requested from the resolved
 * PersistenceManagerController; Bind adds nothing beyond the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class PersistenceManagerViewViewBase : PersistenceManagerViewBase
{
	public PersistenceManagerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PersistenceManagerController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
