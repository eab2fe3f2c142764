/*
 * Report view on the model requested from ReportController; Bind hooks DoReportExecuted, empty
 * unless a subclass overrides it, to the DoReport command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AiReportViewViewBase : ReportViewBase
{

	/// <summary>
	/// Setting this false leaves the DoReport command unbound.
	/// </summary>
	[UFToggleGroup("DoReport")]
	[HideInInspector]
	public bool _BindDoReport = true;
	
	public AiReportViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ReportController>());
	}
	
	public virtual void DoReportExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindDoReport) {ViewBindings.BindCommandExecuted(this, Report.DoReport, DoReportExecuted );}
	}
}
