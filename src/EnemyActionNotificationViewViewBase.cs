/*
 * Notification view whose model is requested from the resolved NotificationCenterController; Bind
 * adds nothing beyond the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyActionNotificationViewViewBase : NotificationCenterViewBase
{
	public EnemyActionNotificationViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<NotificationCenterController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
