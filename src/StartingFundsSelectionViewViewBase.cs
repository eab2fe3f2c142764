/*
 * Starting funds selection view whose model is requested from the resolved
 * CandidatesManagerController; Bind adds nothing beyond the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartingFundsSelectionViewViewBase : CandidatesManagerViewBase
{
	public StartingFundsSelectionViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
