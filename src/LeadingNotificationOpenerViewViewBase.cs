/*
 * Leading notification opener view whose model is requested from the resolved
 * LeadingNotificationController; Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeadingNotificationOpenerViewViewBase : LeadingNotificationViewBase
{
	public LeadingNotificationOpenerViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<LeadingNotificationController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
