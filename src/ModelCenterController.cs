/*
 * Carries out the game setup steps on the model center's view models. It records the player's
 * choices, fills both candidates' staff and the opponent's type and bonuses, and builds each
 * district's per-candidate reputation, action count, scandal and funds entries. It also finalizes
 * the campaign days. Each public method is wired as a command on ModelCenterViewModel.
 * SetupOpponent stores the opponent type in a field that SetupOpponentBonuses reads, so
 * SetupOpponent must run first. Data comes from named query-system queries and from controllers
 * resolved from the game container.
 */
using System.Collections.Generic;

using Common.Query;
using Game;

public class ModelCenterController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new ModelCenterViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetSelectedDistrictSet(ModelCenterViewModel modelCenter, string arg)
    {
        modelCenter.DistrictsManager.SelectedDistrictSet = arg;
    }

    public virtual void SetCandidate1StartingDistrict(ModelCenterViewModel modelCenter, string arg)
    {
        modelCenter.CandidatesManager.Candidate1.StartingDistrict = arg;
    }

    public virtual void AddCandidate1Issue(ModelCenterViewModel modelCenter, IssueViewModel issue)
    {
        modelCenter.CandidatesManager.Candidate1.Issues.Add(issue);
    }

    public virtual void ChangeCandidate1Issue(ModelCenterViewModel modelCenter, ChangeIssueData arg)
    {
        // arg.Index must be a valid index into Candidate1's issues; only that issue's name is
        // replaced, in place.
        modelCenter.CandidatesManager.Candidate1.Issues[arg.Index].Name = arg.Name;
    }

    // Each staff member takes the pay, price and counts of its type; the Politico is the chosen candidate.
    public virtual void SetupCandidateStaff(ModelCenterViewModel modelCenter, CandidateViewModel candidate)
    {
        // The slot index goes along with the type's static data to StaffController.SetStaffData.
        for (int i = 0; i < candidate.StaffList.Count; ++i)
        {
            StaffViewModel staff = candidate.StaffList[i];
            // The Politico slot takes the candidate's name and avatar before its type's data is
            // applied.
            if (staff.Type == StaffType.Politico)
            {
                staff.Name = candidate.Name;
                staff.Avatar = staff.CharacterAvatar = candidate.CharacterAvatar;
            }
            ApplyStaffData(staff, i);
        }
    }

    // The opponent takes its type's action, scandal threshold and staff, and the best free home district.
    public virtual void SetupOpponent(ModelCenterViewModel modelCenter)
    {
        CandidateViewModel opponent = modelCenter.CandidatesManager.Candidate2;
        // Kept in the field so SetupOpponentBonuses later reads the same type. A random type is
        // resolved to a concrete one here, and OpponentType itself keeps the original id.
        opponentType = ResolveOpponentType(modelCenter.OpponentType);

        opponent.UniqueAction = opponentType.UniqueAction;
        opponent.ScandalThreshold = opponentType.ScandalThreshold;
        modelCenter.OpponentAction = opponentType.UniqueAction;

        // typeIndex walks the type's staff list apart from i, because the Politico slot uses none
        // of it. Slots beyond the list's length keep their current type. Example: with the
        // Politico at slot 0 and types [A, B], slots 1 and 2 become A and B, and slot 3 keeps its
        // own.
        int typeIndex = 0;
        for (int i = 0; i < opponent.StaffList.Count; ++i)
        {
            StaffViewModel staff = opponent.StaffList[i];
            if (staff.Type != StaffType.Politico && typeIndex < opponentType.StaffTypes.Length)
            {
                staff.Type = opponentType.StaffTypes[typeIndex++];
            }
            ApplyStaffData(staff, i);
        }

        // Candidate1's starting district is read at this point and handed to the selector with the
        // opponent.
        DistrictViewModel home = new StartingDistrictSelector().SelectBestDistrict(modelCenter, opponent, modelCenter.CandidatesManager.Candidate1.StartingDistrict);
        opponent.StartingDistrict = home.Identifier;
    }

    public virtual void SetupOpponentBonuses(ModelCenterViewModel modelCenter)
    {
        CandidateViewModel opponent = modelCenter.CandidatesManager.Candidate2;
        // Cleared first, so running this again does not stack bonuses; then one bonus is added per
        // trait of the stored type.
        opponent.Bonuses.Clear();
        foreach (string trait in opponentType.Traits)
        {
            IQueryRequest request = QuerySystem.Start("GetBonusEntry");
            request.AddParameter("Id", trait);
            BonusEntryData entry = QuerySystem.Complete<BonusEntryData>(request);
            ExecuteCommand(opponent.AddBonus, CreateBonus(entry.Bonus));
        }
    }

    // Each candidate's home district is its bailiwick: at least half its population supports it.
    public virtual void SetupCandidatesStartingDistrict(ModelCenterViewModel modelCenter)
    {
        foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates)
        {
            // A home id that is not on the current map fails the assertion in
            // FindCurrentMapDistrict.
            DistrictViewModel home = FindCurrentMapDistrict(modelCenter, candidate.StartingDistrict);
            ReputationViewModel reputation = home.FindReputation(candidate.Identifier);
            // Raises the value and never lowers it. Example: a population of 10,001 gives 5,000 by
            // integer division, and a reputation already at 6,000 stays 6,000.
            reputation.Value = System.Math.Max(reputation.Value, home.Population / 2);
        }
    }

    public virtual void MoveAllStaffToStartingDistrict(ModelCenterViewModel modelCenter)
    {
        foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates)
        {
            foreach (StaffViewModel staff in candidate.StaffList)
            {
                // Each staff member is moved at once to its own candidate's starting district id.
                ExecuteCommand(staff.MoveInstantly, candidate.StartingDistrict);
            }
        }
    }

    public virtual void PrepareDistrictsReputation(ModelCenterViewModel modelCenter)
    {
        ReputationController controller = GameManager.Container.Resolve<ReputationController>();
        ActionCountController actionCountController = GameManager.Container.Resolve<ActionCountController>();
        foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts)
        {
            // Both collections are rebuilt from empty with one entry per candidate, in Candidates
            // order, so index i matches the i-th candidate.
            district.ReputationCollection.Clear();
            district.ActionCounts.Clear();
            foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates)
            {
                ReputationViewModel reputation = (ReputationViewModel)controller.Create();
                reputation.CandidateId = candidate.Identifier;
                district.ReputationCollection.Add(reputation);
                ActionCountViewModel actionCount = (ActionCountViewModel)actionCountController.Create();
                actionCount.CandidateId = candidate.Identifier;
                district.ActionCounts.Add(actionCount);
            }
        }
    }

    public virtual void PrepareDistrictsScandal(ModelCenterViewModel modelCenter)
    {
        ScandalController controller = GameManager.Container.Resolve<ScandalController>();
        foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts)
        {
            // Rebuilt from empty; each scandal's Index is its candidate's position in Candidates.
            district.Scandals.Clear();
            for (int i = 0; i < modelCenter.CandidatesManager.Candidates.Count; ++i)
            {
                ScandalViewModel scandal = (ScandalViewModel)controller.Create();
                scandal.CandidateId = modelCenter.CandidatesManager.Candidates[i].Identifier;
                scandal.Index = i;
                district.Scandals.Add(scandal);
            }
        }
    }

    // Each candidate gains its home district's bonuses, then the funds of its starting-funds bonuses.
    public virtual void ResolveStartingBonuses(ModelCenterViewModel modelCenter)
    {
        foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates)
        {
            DistrictViewModel home = FindCurrentMapDistrict(modelCenter, candidate.StartingDistrict);
            // The bonuses come from the home district's raw data and are added through the
            // candidate's AddBonus command.
            foreach (CandidateBonusData bonus in home.RawData.Bonuses)
            {
                ExecuteCommand(candidate.AddBonus, CreateBonus(bonus));
            }

            // Sums Amount over every starting-funds bonus the candidate now holds, including those
            // gained just above. Example: bonuses of 200 and -50 add 150 to both StartingMoney and
            // Money.
            int fundsModifier = 0;
            foreach (CandidateBonusViewModel bonus in candidate.Bonuses)
            {
                if (bonus.Type == CandidateBonusType.STARTING_FUNDS_MODIFIER.Name)
                {
                    fundsModifier += bonus.Data.GetParameterAsInt("Amount");
                }
            }
            candidate.StartingMoney = candidate.StartingMoney + fundsModifier;
            candidate.Money = candidate.Money + fundsModifier;
        }
    }

    public virtual void PrepareDistrictFunds(ModelCenterViewModel modelCenter)
    {
        FundsController controller = GameManager.Container.Resolve<FundsController>();
        foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts)
        {
            district.Funds.Clear();
            foreach (CandidateViewModel candidate in modelCenter.CandidatesManager.Candidates)
            {
                FundsViewModel funds = (FundsViewModel)controller.Create();
                funds.CandidateId = candidate.Identifier;
                // Example: a population of 10,001 times 0.5 gives 5,000.5, which the cast
                // truncates to 5,000. Available starts at that full limit.
                funds.Limit = (int)(district.Population * FUNDS_PER_VOTER);
                funds.Available = funds.Limit;
                district.Funds.Add(funds);
            }
        }
    }

    public virtual void Reset(ModelCenterViewModel modelCenter)
    {
        // Candidates are reset before districts, and the campaign is reset last.
        ExecuteCommand(modelCenter.CandidatesManager.Reset);
        ExecuteCommand(modelCenter.DistrictsManager.Reset);

        // A new campaign starts over from its first state.
        CampaignManagerViewModel campaign = modelCenter.CandidatesManager.CampaignManager;
        // The state is put back to its start state before the campaign's own Reset command runs.
        campaign.CampaignState.Value = campaign.CampaignState.StartState;
        ExecuteCommand(campaign.Reset);
    }

    // Every slot but the candidate's own gets a different type.
    public virtual void SetupRandomStaff(ModelCenterViewModel modelCenter)
    {
        // A copy, so removing drawn types leaves the shared array untouched. Each draw removes its
        // type, so no two slots get the same one.
        List<StaffType> types = new List<StaffType>(HIRED_STAFF_TYPES);
        ModelCollection<StaffViewModel> staffList = modelCenter.CandidatesManager.Candidate1.StaffList;
        for (int i = 0; i < staffList.Count; ++i)
        {
            if (staffList[i].Type != StaffType.Politico)
            {
                // The integer Range excludes its upper bound, so the index always falls within the
                // remaining types.
                int index = UnityEngine.Random.Range(0, types.Count);
                staffList[i].Type = types[index];
                types.RemoveAt(index);
                ApplyStaffData(staffList[i], i);
            }
        }
    }

    public virtual void SetOpponentType(ModelCenterViewModel modelCenter, string arg)
    {
        modelCenter.OpponentType = arg;
    }

    public virtual void SetDifficulty(ModelCenterViewModel modelCenter, string arg)
    {
        modelCenter.Difficulty = arg;
    }

    // A random trait and a random flaw, never of the same bonus type.
    public virtual void RandomizeCandidate1Bonuses(ModelCenterViewModel modelCenter)
    {
        BonusEntryData trait = QueryRandomBonusEntry(BonusesDataPool.TRAITS);
        BonusEntryData flaw;
        do
        {
            flaw = QueryRandomBonusEntry(BonusesDataPool.FLAWS);
        } while (flaw.Bonus.Type == trait.Bonus.Type);

        CandidatesManagerViewModel candidatesManager = modelCenter.CandidatesManager;
        // Cleared first, so Candidate1 ends with just this trait and this flaw added.
        ExecuteCommand(candidatesManager.ClearCandidate1Bonus);
        ExecuteCommand(candidatesManager.AddCandidate1Bonus, CreateBonus(trait.Bonus));
        ExecuteCommand(candidatesManager.AddCandidate1Bonus, CreateBonus(flaw.Bonus));
    }

    public virtual void FinalizeSetup(ModelCenterViewModel modelCenter)
    {
        modelCenter.CandidatesManager.CurrentCandidate = modelCenter.CandidatesManager.Candidate1;
        // A loaded campaign keeps the days it has gone through; a reset one has gone through none.
        CampaignManagerViewModel campaign = modelCenter.CandidatesManager.CampaignManager;
        // daysGone is taken before SetCampaignDays and subtracted after it. Example: TotalDays 30
        // and DayCount 24 give 6, so a DayCount of 40 afterwards becomes 34.
        int daysGone = campaign.TotalDays - campaign.DayCount;
        ExecuteCommand(campaign.SetCampaignDays, GameVariablesQuery.GetInt(NUMBER_OF_DAYS));
        campaign.DayCount = campaign.DayCount - daysGone;
        foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts)
        {
            foreach (ScandalViewModel scandal in district.Scandals)
            {
                // Every scandal of every current-map district is marked as set up.
                scandal.SetupFinalized = true;
            }
        }
    }

    /// <summary>
    /// A non-random type is returned as is; a random one is replaced by a uniform pick among the
    /// non-random types.
    /// </summary>
    private static OpponentTypeData ResolveOpponentType(string id)
    {
        IQueryRequest request = QuerySystem.Start("GetOpponentType");
        request.AddParameter("Id", id);
        OpponentTypeData type = QuerySystem.Complete<OpponentTypeData>(request);
        if (!type.Random)
        {
            return type;
        }

        List<OpponentTypeData> choices = new List<OpponentTypeData>();
        foreach (OpponentTypeData choice in QuerySystem.Query<OpponentTypeData[]>("GetAllOpponentTypes"))
        {
            if (!choice.Random)
            {
                choices.Add(choice);
            }
        }
        return choices[UnityEngine.Random.Range(0, choices.Count)];
    }

    private static BonusEntryData QueryRandomBonusEntry(string setName)
    {
        IQueryRequest request = QuerySystem.Start("GetRandomBonusEntry");
        request.AddParameter("Name", setName);
        return QuerySystem.Complete<BonusEntryData>(request);
    }

    private static CandidateBonusViewModel CreateBonus(CandidateBonusData data)
    {
        // A new creator is built for each bonus, with its two controllers taken from the
        // container.
        CandidateBonusCreator creator = new CandidateBonusCreator(GameManager.Container.Resolve<CandidateBonusController>(), GameManager.Container.Resolve<ParameterController>());
        return creator.Create(data);
    }

    private static void ApplyStaffData(StaffViewModel staff, int index)
    {
        IQueryRequest request = QuerySystem.Start("GetStaffStaticData");
        request.AddParameter("Type", staff.Type);
        StaffController.SetStaffData(staff, QuerySystem.Complete<StaffStaticData>(request), index);
    }

    /// <summary>
    /// Linear search by identifier over the current map's districts; the first match is returned.
    /// </summary>
    private static DistrictViewModel FindCurrentMapDistrict(ModelCenterViewModel modelCenter, string districtId)
    {
        foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts)
        {
            if (district.Identifier == districtId)
            {
                return district;
            }
        }
        // Reached only when no district on the current map has this id. The assertion reports the
        // id, and null follows it.
        Assertion.Assert(false, "No district " + districtId + " on the current map");
        return null;
    }
    #endregion

    #region Fields

    /// <summary>
    /// The pool SetupRandomStaff draws from. It is copied before each draw, so the array itself is
    /// not changed.
    /// </summary>
    internal static readonly StaffType[] HIRED_STAFF_TYPES = { StaffType.Activist, StaffType.Agent, StaffType.Courier, StaffType.Lawyer, StaffType.Preacher, StaffType.Reporter, StaffType.Security, StaffType.Thug };

    /// <summary>
    /// The game variable read for the campaign's number of days in FinalizeSetup.
    /// </summary>
    private const string NUMBER_OF_DAYS = "NumberOfDays";

    // The funds a district can give a candidate, per inhabitant.
    private const float FUNDS_PER_VOTER = 0.5f;

    /// <summary>
    /// Written by SetupOpponent and read by SetupOpponentBonuses; it holds a null reference until
    /// SetupOpponent has run on this controller.
    /// </summary>
    private OpponentTypeData opponentType;
    #endregion
}
