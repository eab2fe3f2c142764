/*
 * Inspire resolver view whose model is requested from the resolved InspireController; Bind only
 * runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class InspireActionResolverViewViewBase : InspireViewBase
{
	public InspireActionResolverViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InspireController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
