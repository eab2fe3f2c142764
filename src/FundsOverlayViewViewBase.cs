/*
 * District overlay view whose model is requested from the resolved DistrictController; Bind only
 * runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class FundsOverlayViewViewBase : DistrictViewBase
{
	public FundsOverlayViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<DistrictController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
