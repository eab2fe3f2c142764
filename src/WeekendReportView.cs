/*
 * Keeps the weekly vote graph and the leading-candidate display. GAME_SETUP_FINISHED resets the
 * model and clears all three graph series. On PROCESS_WEEKEND_REPORT the view first sets the
 * y-axis maximum if it is still unset. It then adds up both candidates' reputation and the
 * undecided voters over every current district into a new tally, and tracks a weakest district as
 * it goes. The tally is passed to ExecuteAddTally. Finally the leading candidate's avatar is
 * shown, with a localized leading or tied label that includes the day. Each tally added to the
 * list appends one point per series at the current day number.
 */
using UnityEngine;
using Game;

public class WeekendReportView : WeekendReportViewViewBase
{

    [SerializeField]
    private WMG_Axis_Graph graph;

    [SerializeField]
    private WMG_Series candidate1Series;

    [SerializeField]
    private WMG_Series candidate2Series;

    [SerializeField]
    private WMG_Series undecidedSeries;

    [SerializeField]
    private CandidateAvatarDisplay leadingCandidateAvatar;

    [SerializeField]
    private UnityEngine.UI.Text leadingLabel;


    /// <summary>
    /// Seeded with the first district on each report, then replaced as the loop finds weaker ones.
    /// </summary>
    private DistrictViewModel weakestDistrict;

    public override void Awake()
    {
        base.Awake();

        Assertion.AssertNotNull(candidate1Series);
        Assertion.AssertNotNull(candidate2Series);
        Assertion.AssertNotNull(undecidedSeries);

        GameSignals.GAME_SETUP_FINISHED.AddListener(Reset);
        GameSignals.PROCESS_WEEKEND_REPORT.AddListener(ProcessNewTally);
    }

    public override void OnDestroy()
    {

        base.OnDestroy();

        GameSignals.GAME_SETUP_FINISHED.RemoveListener(Reset);
        GameSignals.PROCESS_WEEKEND_REPORT.RemoveListener(ProcessNewTally);

    }

    private void Reset(Common.Signal.ISignalParameters parameters)
    {

        ExecuteReset();

        candidate1Series.pointValues.Clear();
        candidate2Series.pointValues.Clear();
        undecidedSeries.pointValues.Clear();

    }

    public override void TallyListAdded(VoteTallyViewModel item)
    {

        var index = WeekendReport.TallyList.Count - 1;

        AddSeriesValue(candidate1Series, item.Candidate1);
        AddSeriesValue(candidate2Series, item.Candidate2);
        AddSeriesValue(undecidedSeries, item.Undecided);

    }

    private static void AddSeriesValue(WMG_Series series, int value)
    {
        // The x value is the day number, so the three points from one tally share the same x.
        var day = Common.Query.QuerySystem.Query<int>("GetDayNumber");
        series.pointValues.Add(new UnityEngine.Vector2(day, value));
    }

    private void ProcessNewTally(Common.Signal.ISignalParameters parameters)
    {

        // An axis maximum of 1 or less counts as unset, so the total population is applied on the
        // first report and kept afterwards.
        if (Comparison.TolerantLesserThanOrEquals(graph.yAxis.AxisMaxValue, 1.0f))
        {
            SetupGraphMaxValue();
        }


        var districtsManager = WeekendReport.ModelCenter.DistrictsManager;
        // At least one district is required because weakestDistrict is seeded from index 0.
        Assertion.Assert(districtsManager.CurrentMapDistricts.Count > 0);

        var tally = new VoteTallyViewModel();
        tally.Candidate1 = 0;
        tally.Candidate2 = 0;
        tally.Undecided = 0;

        var candidate1 = WeekendReport.ModelCenter.CandidatesManager.Candidate1;
        var candidate2 = WeekendReport.ModelCenter.CandidatesManager.Candidate2;

        weakestDistrict = districtsManager.CurrentMapDistricts[0];
        for (int i = 0; i < districtsManager.CurrentMapDistricts.Count; ++i)
        {
            var district = districtsManager.CurrentMapDistricts[i];
            var candidate1Reputation = district.FindReputation(candidate1.Identifier);
            tally.Candidate1 += candidate1Reputation.Value;

            var candidate2Reputation = district.FindReputation(candidate2.Identifier);
            tally.Candidate2 += candidate2Reputation.Value;

            // Undecided voters are counted per district rather than derived from the reputations.
            tally.Undecided += district.UndecidedVoterCount;

            //Process the weakest district at the same time!
            ProcessWeakestDistrict(district, candidate1Reputation);
        }

        ExecuteAddTally(tally);

        CandidateViewModel leadingCandidate = null;
        var leadingCandidateCount = 0;
        // Strictly greater, so on a tie candidate 1's avatar is shown; the tie then uses the tied
        // label below.
        if (tally.Candidate2 > tally.Candidate1)
        {
            leadingCandidate = candidate2;
            leadingCandidateCount = tally.Candidate2;
        }
        else
        {
            leadingCandidate = candidate1;
            leadingCandidateCount = tally.Candidate1;
        }


        leadingCandidateAvatar.UpdateDisplay(leadingCandidate);

        //Show leading label
        var day = Common.Query.QuerySystem.Query<int>("GetDayNumber");

        if (tally.Candidate1 == tally.Candidate2)
        {
            var template = Game.LocalizationCenter.GetTranslation("CandidatesTied");
            // The tied template gets the shared count and the day; the leading template gets the
            // name, the comma-separated count and the day.
            leadingLabel.text = string.Format(template, tally.Candidate1, day);
        }
        else
        {
            var template = Game.LocalizationCenter.GetTranslation("LeadingCandidate");
            leadingLabel.text = string.Format(template, leadingCandidate.Name, Common.TextUtils.AsCommaSeparated(leadingCandidateCount), day);
        }
    }

    private void ProcessWeakestDistrict(DistrictViewModel district, ReputationViewModel reputation)
    {

        // Skips comparing the seeded district with itself.
        if (weakestDistrict == district)
        {
            return;
        }

        //HACK: We are using candidate 1 as the reference to know which is the weakest distrct
        var referenceCandidate = WeekendReport.ModelCenter.CandidatesManager.Candidate1;

        var districtConcern = CoreUtils.GetBestConcern(district, referenceCandidate);
        // A district with no best concern counts as 0.
        var districtConcernValue = (districtConcern == null) ? 0 : districtConcern.Value;

        var weakestConcern = CoreUtils.GetBestConcern(weakestDistrict, referenceCandidate);
        var weakestConcernValue = (weakestConcern == null) ? 0 : weakestConcern.Value;

        // Equal concern values are decided by lower candidate 1 reputation, e.g. reputations 40
        // and 55 make the 40 district weakest. Otherwise the higher concern value wins, unless
        // that district is candidate 1's bailiwick.
        if (districtConcernValue == weakestConcernValue)
        {
            var weakestReputation = weakestDistrict.FindReputation(referenceCandidate.Identifier);
            if (reputation.Value < weakestReputation.Value)
            {
                weakestDistrict = district;
            }

        }
        else if (districtConcernValue > weakestConcernValue && !district.IsBailiwick(referenceCandidate.Identifier))
        {
            weakestDistrict = district;
        }

    }

    private void SetupGraphMaxValue()
    {
        var districtsManager = WeekendReport.ModelCenter.DistrictsManager;

        Assertion.Assert(districtsManager.CurrentMapDistricts.Count > 0);

        var totalPopulation = 0;
        for (int i = 0; i < districtsManager.CurrentMapDistricts.Count; ++i)
        {
            var district = districtsManager.CurrentMapDistricts[i];
            // For example, populations 100 and 250 give an axis maximum of 350.
            totalPopulation += district.Population;
        }

        graph.yAxis.AxisMaxValue = totalPopulation;
    }
}
