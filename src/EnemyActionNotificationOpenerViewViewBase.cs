/*
 * Enemy action notification opener view whose model is requested from the resolved
 * EnemyActionNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyActionNotificationOpenerViewViewBase : EnemyActionNotificationViewBase
{
	public EnemyActionNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<EnemyActionNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
