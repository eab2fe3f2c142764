/*
 * People-power resolver view whose model is requested from the resolved PeoplePowerController;
 * Bind only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class PeoplePowerActionResolverViewViewBase : PeoplePowerViewBase
{
	public PeoplePowerActionResolverViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PeoplePowerController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
