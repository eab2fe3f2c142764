/*
 * Report resolver view whose model is requested from the resolved ReportController; Bind only runs
 * the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReportActionResolverViewViewBase : ReportViewBase
{
	public ReportActionResolverViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ReportController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
