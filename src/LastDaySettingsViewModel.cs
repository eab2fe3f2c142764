/*
 * Holds the last day screen's two candidates and the districts to show, with StartElection and
 * TallyVotes commands bound to the LastDaySettingsController methods of the same names.
 * TallyTotalReputation sums one candidate's reputation over those districts into a new reputation
 * model. Its result reflects whatever Districts holds when it is called.
 */
using System.Linq;

[DiagramInfoAttribute("PartyAnimals")]
public class LastDaySettingsViewModel : ViewModel
{
    
    #region Properties
    
    public P<CandidateViewModel> _PlayerProperty;

    public P<CandidateViewModel> _AIProperty;

    /// <summary>
    /// TallyVotes clears this and refills it from the current map's districts.
    /// </summary>
    public ModelCollection<DistrictViewModel> _DistrictsProperty;
    #endregion
    
    #region Constructors
    
    public LastDaySettingsViewModel(LastDaySettingsController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual CandidateViewModel Player
    {
        get { return this._PlayerProperty.Value; }
        set { this._PlayerProperty.Value = value; }
    }
    
    public virtual CandidateViewModel AI
    {
        get { return this._AIProperty.Value; }
        set { this._AIProperty.Value = value; }
    }
    
    public virtual ModelCollection<DistrictViewModel> Districts
    {
        get { return this._DistrictsProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<LastDaySettingsViewModel> StartElection { get; set; }

    public virtual CommandWithSender<LastDaySettingsViewModel> TallyVotes { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._PlayerProperty = new P<CandidateViewModel>(this, "Player");
        this._AIProperty = new P<CandidateViewModel>(this, "AI");
        this._DistrictsProperty = new ModelCollection<DistrictViewModel>(this, "Districts");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var lastDaySettings = (LastDaySettingsController)controller;
        this.StartElection = new CommandWithSender<LastDaySettingsViewModel>(this, lastDaySettings.StartElection);
        this.TallyVotes = new CommandWithSender<LastDaySettingsViewModel>(this, lastDaySettings.TallyVotes);
    }
    #endregion
    
    #region Methods
    
    // The candidate's voters over the districts as a percent of all their voters, in a reputation of its own.
    public ReputationViewModel TallyTotalReputation(string candidateId)
    {
        // A fresh model is created from the container on each call; it is not added to any
        // district.
        ReputationViewModel total = (ReputationViewModel)GameManager.Container.Resolve<ReputationController>().Create();
        total.CandidateId = candidateId;
        // Population across all listed districts; an empty list gives 0, and the value then falls
        // back to 0 instead of dividing by zero.
        int population = Districts.Sum(district => district.Population);
        // Integer division truncates: reputations of 300 and 150 over populations of 600 and 400
        // give 450 * 100 / 1000 = 45.
        total.Value = population > 0 ? Districts.Sum(district => district.FindReputation(candidateId).Value) * 100 / population : 0;
        return total;
    }
    #endregion
}
