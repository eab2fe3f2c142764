/*
 * Lost-support notification opener view whose model is requested from the resolved
 * LostSupportNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class LostSupportNotificationOpenerViewViewBase : LostSupportNotificationViewBase
{
	public LostSupportNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<LostSupportNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
