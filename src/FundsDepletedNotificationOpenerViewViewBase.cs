/*
 * Funds-depleted notification opener view whose model is requested from the resolved
 * FundsDepletedNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class FundsDepletedNotificationOpenerViewViewBase : FundsDepletedNotificationViewBase
{
	public FundsDepletedNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<FundsDepletedNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
