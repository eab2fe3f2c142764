/*
 * Builds district view models from district data and maintains the manager's two district lists.
 * AddDistrict turns one set/district pair into a district with its neighbour ids, concerns and
 * patrons, then appends it to Districts. PrepareCurrentMapDistricts derives CurrentMapDistricts
 * from Districts by the selected set, so the districts must be added and SelectedDistrictSet
 * chosen first. Each call to spread population or relationships is handed to a new distributor
 * object, and Reset empties both lists.
 */
using Game;

public class DistrictsManagerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistrictsManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    /// <summary>
    /// Needs ParentModelCenter set on the manager and both candidates created, because each
    /// patron's relationships dereference Candidate1 and Candidate2.
    /// </summary>
    public virtual void AddDistrict(DistrictsManagerViewModel districtsManager, DistrictDataLocator arg)
    {
        DistrictData data = CoreUtils.GetDistrictData(arg.DistrictSetId, arg.DistrictId);

        DistrictViewModel district = (DistrictViewModel)GameManager.Container.Resolve<DistrictController>().Create();
        district.Identifier = data.Id;
        district.DistrictSet = arg.DistrictSetId;
        district.Name = data.DisplayName;
        district.RawData = data;

        // Neighbours are kept as district id strings; the view resolves them to islands when it
        // searches for paths.
        foreach (string neighbor in data.Neighbors)
        {
            district.Neighbors.Add(neighbor);
        }

        ConcernController concernController = GameManager.Container.Resolve<ConcernController>();
        foreach (ConcernData concernData in data.Concerns)
        {
            ConcernViewModel concern = (ConcernViewModel)concernController.Create();
            concern.Name = concernData.Name;
            concern.Value = concernData.Value;
            district.Concerns.Add(concern);
        }

        // Each patron starts with the relationships its data gives the two candidates, shown on the setup screens.
        CandidatesManagerViewModel candidatesManager = districtsManager.ParentModelCenter.CandidatesManager;
        RelationshipController relationshipController = GameManager.Container.Resolve<RelationshipController>();
        PatronController patronController = GameManager.Container.Resolve<PatronController>();
        foreach (PatronData patronData in data.Patrons)
        {
            PatronViewModel patron = (PatronViewModel)patronController.Create();
            patron.Name = patronData.Name;
            patron.AvatarId = patronData.AvatarId;
            patron.Type = patronData.Type;
            // Each patron gets two relationships, first for Candidate1 and then for Candidate2,
            // each storing the candidate's id and the value from the data.
            patron.Relationships.Add(CreateRelationship(relationshipController, candidatesManager.Candidate1, patronData.FirstCandidateRelationship));
            patron.Relationships.Add(CreateRelationship(relationshipController, candidatesManager.Candidate2, patronData.SecondCandidateRelationship));
            district.Patrons.Add(patron);
        }

        // Adding to Districts runs the view model's change handler, which sets the district's
        // parent manager.
        districtsManager.Districts.Add(district);
    }

    public virtual void PrepareCurrentMapDistricts(DistrictsManagerViewModel districtsManager)
    {
        // Cleared first so repeated calls rebuild the list instead of appending duplicates; the
        // order follows Districts.
        districtsManager.CurrentMapDistricts.Clear();
        foreach (DistrictViewModel district in districtsManager.Districts)
        {
            if (district.DistrictSet == districtsManager.SelectedDistrictSet)
            {
                districtsManager.CurrentMapDistricts.Add(district);
            }
        }
    }

    public virtual void DistributePopulation(DistrictsManagerViewModel districtsManager, string arg)
    {
        // The argument is a district set id, as the view passes it.
        new PopulationDistributor().Execute(districtsManager, arg);
    }

    // The selected set stays, so the caller can still unload its scene.
    public virtual void Reset(DistrictsManagerViewModel districtsManager)
    {
        districtsManager.CurrentMapDistricts.Clear();
        districtsManager.Districts.Clear();
    }

    public virtual void DistributeRelationship(DistrictsManagerViewModel districtsManager, string arg)
    {
        new RelationshipDistributor().Execute(districtsManager, arg);
    }

    public virtual void TriggerViewSignals(DistrictsManagerViewModel districtsManager)
    {
    }

    /// <summary>
    /// Links by candidate id rather than by the candidate object.
    /// </summary>
    private static RelationshipViewModel CreateRelationship(RelationshipController controller, CandidateViewModel candidate, RelationshipData data)
    {
        RelationshipViewModel relationship = (RelationshipViewModel)controller.Create();
        relationship.CandidateId = candidate.Identifier;
        relationship.Value = data.Value;
        return relationship;
    }
    #endregion
}
