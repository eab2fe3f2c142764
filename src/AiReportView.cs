using Common.Signal;
using Game;

// The opponent's report: on EXECUTE_REPORT it runs through its own Report view model, then the opponent's turn goes on.
public class AiReportView : AiReportViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.EXECUTE_REPORT.AddListener(Execute);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.EXECUTE_REPORT.RemoveListener(Execute);
	}

	private void Execute(ISignalParameters parameters)
	{
		ExecuteClear();
		ExecuteSetStaff((StaffViewModel)parameters.GetParameter("StaffViewModel"));
		ExecuteSetDistrict((DistrictViewModel)parameters.GetParameter("District"));
		AiActionRunner.Run("Report", Report.Staff, Report.District, Report.Budget, 0, ExecuteDoReport, () => ReportView.DoAfterExecution(Report));
	}
}
