/*
 * Achievement notification opener view whose model is requested from the resolved
 * AchievementNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementNotificationOpenerViewViewBase : AchievementNotificationViewBase
{
	public AchievementNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<AchievementNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
