/// <summary>
/// Controller for the weekend report: AddTally appends a vote tally to the report's TallyList and
/// Reset empties it.
/// </summary>
public class WeekendReportController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new WeekendReportViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void AddTally(WeekendReportViewModel weekendReport, VoteTallyViewModel arg)
    {
        weekendReport.TallyList.Add(arg);
    }

    public virtual void Reset(WeekendReportViewModel weekendReport)
    {
        weekendReport.TallyList.Clear();
    }
    #endregion
}
