/*
 * Tracks a campaign's remaining days on a CampaignManagerViewModel. DayCount counts down from
 * TotalDays.
 */
using Game;

public class CampaignManagerController : CampaignManagerControllerBase
{

    #region Methods
    
    public override void InitializeCampaignManager(CampaignManagerViewModel campaignManager)
    {

    }

    public override void EndDay(CampaignManagerViewModel campaignManager)
    {
        // Has no lower bound: a 3-day campaign reads 0 after three calls and -1 after a fourth.
        campaignManager.DayCount = campaignManager.DayCount - 1;
    }

    public override void Reset(CampaignManagerViewModel campaignManager)
    {
        campaignManager.DayCount = campaignManager.TotalDays;
    }

	public override void SetTutorialMode( CampaignManagerViewModel campaignManager, bool tutorialMode )
	{
		base.SetTutorialMode( campaignManager, tutorialMode );
		campaignManager.IsTutorialMode = tutorialMode;
		// Both counts restart from the NumberOfDays game variable whenever tutorial mode is set,
		// whether on or off.
		SetCampaignDays( campaignManager, GameVariablesQuery.GetInt( "NumberOfDays" ) );
	}

	public override void SetCampaignDays( CampaignManagerViewModel campaignManager, int dayCount )
	{
		campaignManager.DayCount = dayCount;
		campaignManager.TotalDays = dayCount;
	}
    
    #endregion
}
