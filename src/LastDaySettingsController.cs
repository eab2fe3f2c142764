public class LastDaySettingsController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new LastDaySettingsViewModel(this, false);
    }

    // The scene's last day screen, filled when the campaign reaches its election day.
    public LastDaySettingsViewModel LastDaySettings { get; private set; }

    public override void Initialize(ViewModel viewModel)
    {
        LastDaySettings = (LastDaySettingsViewModel)viewModel;
    }

    // The views open the count when it is executed.
    public virtual void StartElection(LastDaySettingsViewModel lastDaySettings)
    {
    }

    // Each district of the map with its standing: who leads there, none on a tie.
    public virtual void TallyVotes(LastDaySettingsViewModel lastDaySettings)
    {
        lastDaySettings.Districts.Clear();
        LastDayActionController actions = GameManager.Container.Resolve<LastDayActionController>();
        foreach (DistrictViewModel district in lastDaySettings.Player.ParentCandidatesManager.ParentModelCenter.DistrictsManager.CurrentMapDistricts)
        {
            int player = district.FindReputation(lastDaySettings.Player.Identifier).Value;
            int ai = district.FindReputation(lastDaySettings.AI.Identifier).Value;
            LastDayActionViewModel action = (LastDayActionViewModel)actions.Create();
            action.DistrictName = district.LocalizedName;
            action.CandidateName = player > ai ? lastDaySettings.Player.Name : ai > player ? lastDaySettings.AI.Name : string.Empty;
            district.LastDayActions.Clear();
            district.LastDayActions.Add(action);
            lastDaySettings.Districts.Add(district);
        }
    }
    #endregion
}
