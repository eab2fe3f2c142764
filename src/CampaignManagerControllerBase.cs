/// <summary>
/// Base controller for the campaign manager. Initialize hands the model to the abstract
/// InitializeCampaignManager, and GoToLastDay fires the state machine's StartLastDay transition.
/// The other commands do nothing here unless a subclass overrides them.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public abstract class CampaignManagerControllerBase : Controller
{
    
    #region Methods
    
    public abstract void InitializeCampaignManager(CampaignManagerViewModel campaignManager);

    public override ViewModel CreateEmpty()
    {
        return new CampaignManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The cast throws an InvalidCastException for a model that is not a
        // CampaignManagerViewModel.
        InitializeCampaignManager((CampaignManagerViewModel)viewModel);
    }

    public virtual void EndDay(CampaignManagerViewModel campaignManager)
    {
    }

    public virtual void GoToLastDay(CampaignManagerViewModel campaignManager)
    {
        // CampaignManagerView calls this only while the state machine is in DayToDay.
        campaignManager.CampaignState.StartLastDay.Invoke();
    }

    public virtual void Reset(CampaignManagerViewModel campaignManager)
    {
    }

    public virtual void SetTutorialMode(CampaignManagerViewModel campaignManager, bool arg)
    {
    }

    public virtual void SetCampaignDays(CampaignManagerViewModel campaignManager, int arg)
    {
    }
    #endregion
}
