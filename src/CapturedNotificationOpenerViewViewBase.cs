/*
 * Captured notification opener view whose model is requested from the resolved
 * CapturedNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class CapturedNotificationOpenerViewViewBase : CapturedNotificationViewBase
{
	public CapturedNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<CapturedNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
