public class MainSceneManagerBase : SceneManagerBase
{
    
    public override void Setup()
    {
        base.Setup();
        Container.RegisterInstance(new ModelCenterController());
        Container.RegisterInstance(new CandidatesManagerController());
        Container.RegisterInstance(new CandidateController());
        Container.RegisterInstance(new CandidateBonusController());
        Container.RegisterInstance(new ParameterController());
        Container.RegisterInstance(new IssueController());
        Container.RegisterInstance(new StaffController());
        Container.RegisterInstance(new DistrictsManagerController());
        Container.RegisterInstance(new DistrictController());
        Container.RegisterInstance(new ConcernController());
        Container.RegisterInstance(new PatronController());
        Container.RegisterInstance(new RelationshipController());
        Container.RegisterInstance(new ReputationController());
        Container.RegisterInstance(new ScandalController());
        Container.RegisterInstance(new PenaltyController());
        Container.RegisterInstance(new FundsController());
        Container.RegisterInstance(new PropertyController());
        Container.RegisterInstance(new CampaignManagerController());
        Container.RegisterInstance(new StaffActionController());
        Container.RegisterInstance(new StaffActionsManagerController());
        Container.RegisterInstance(new StaffSelectionManagerController());
        Container.RegisterInstance(new UseCommandPointsController());
        Container.RegisterInstance(new TutorialManagerController());
        Container.RegisterInstance(new TutorialSetController());
        Container.RegisterInstance(new RandomizeSetupController());
        Container.RegisterInstance(new StaffSelectionController());
        Container.RegisterInstance(new MoveController());
        Container.RegisterInstance(new HopController());
        Container.RegisterInstance(new SortieController());
        Container.RegisterInstance(new CampaignController());
        Container.RegisterInstance(new RaiseFundsController());
        Container.RegisterInstance(new GiftController());
        Container.RegisterInstance(new BribeController());
        Container.RegisterInstance(new BlockadeController());
        Container.RegisterInstance(new TerrorizeController());
        Container.RegisterInstance(new ExpelController());
        Container.RegisterInstance(new FabricateController());
        Container.RegisterInstance(new ReportController());
        Container.RegisterInstance(new SettleController());
        Container.RegisterInstance(new InvestigateController());
        Container.RegisterInstance(new PeoplePowerController());
        Container.RegisterInstance(new InspireController());
        Container.RegisterInstance(new ScandalResultController());
        Container.RegisterInstance(new ActionCountController());
        Container.RegisterInstance(new EventsSystemController());
        Container.RegisterInstance(new AchievementCenterController());
        Container.RegisterInstance(new AchievementController());
        Container.RegisterInstance(new EventEntryController());
        Container.RegisterInstance(new EventChoiceController());
        Container.RegisterInstance(new EventInstanceController());
        Container.RegisterInstance(new EventCandidateInfoController());
        Container.RegisterInstance(new CandidateProcessedEventController());
        Container.RegisterInstance(new DistrictSelectionManagerController());
        Container.RegisterInstance(new ReputationDecayManagerController());
        Container.RegisterInstance(new ReputationDecayController());
        Container.RegisterInstance(new WeekendReportController());
        Container.RegisterInstance(new VoteTallyController());
        Container.RegisterInstance(new DistrictIssuesController());
        Container.RegisterInstance(new DistrictIssuePlatformStrengthController());
        Container.RegisterInstance(new PlatformStrengthsController());
        Container.RegisterInstance(new DistractVotersController());
        Container.RegisterInstance(new DonController());
        Container.RegisterInstance(new PowerInterruptionController());
        Container.RegisterInstance(new VisitController());
        Container.RegisterInstance(new KapitanRelationshipController());
        Container.RegisterInstance(new PersistenceManagerController());
    }
}
