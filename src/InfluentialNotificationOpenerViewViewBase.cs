/*
 * Influential notification opener view whose model is requested from the resolved
 * InfluentialNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfluentialNotificationOpenerViewViewBase : InfluentialNotificationViewBase
{
	public InfluentialNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InfluentialNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
