/*
 * Popular notification opener view whose model is requested from the resolved
 * PopularNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopularNotificationOpenerViewViewBase : PopularNotificationViewBase
{
	public PopularNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PopularNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
