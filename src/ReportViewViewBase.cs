/*
 * Report view on the model requested from ReportController; Bind attaches DoReportExecuted and
 * SetDistrictExecuted to the DoReport and SetDistrict commands, each gated by its own toggle
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReportViewViewBase : ReportViewBase
{

	[UFToggleGroup("DoReport")]
	[HideInInspector]
	public bool _BindDoReport = true;
	[UFToggleGroup("SetDistrict")]
	[HideInInspector]
	public bool _BindSetDistrict = true;
	
	public ReportViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ReportController>());
	}
	
	public virtual void DoReportExecuted(){}
	
	public virtual void SetDistrictExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		// The two bindings are independent, so either toggle can be cleared without affecting the
		// other.
		if(_BindDoReport) {ViewBindings.BindCommandExecuted(this, Report.DoReport, DoReportExecuted );}
		if(_BindSetDistrict) {ViewBindings.BindCommandExecuted(this, Report.SetDistrict, SetDistrictExecuted );}
	}
}
