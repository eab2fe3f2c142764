/*
 * Moral compass view whose model is requested from the resolved ModelCenterController; Bind only
 * runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoralCompassViewViewBase : ModelCenterViewBase
{
	public MoralCompassViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ModelCenterController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
