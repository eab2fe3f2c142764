/*
 * Staff strategy view whose model is requested from the resolved CandidatesManagerController; Bind
 * only runs the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaffStrategyViewViewBase : CandidatesManagerViewBase
{
	public StaffStrategyViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
