/*
 * Runs the two-candidate turn cycle. InitializeCandidates builds both candidates from
 * ICandidateDataSource, and turns alternate between Candidate1 and Candidate2. At a turn's start
 * all staff counters reset and the current candidate's timers count down. AssignCommandPoints
 * gives the current candidate base points plus bonuses minus district penalties. EndDay marks
 * every staff member unpaid and then pays salaries while money lasts. The setup methods write the
 * player's choices to Candidate1.
 */
using Game;

public class CandidatesManagerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new CandidatesManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    // The scene's two candidates: the first for the player, the second for the opponent.
    public virtual void InitializeCandidates(CandidatesManagerViewModel candidatesManager)
    {
        ICandidateDataSource source = GameManager.Container.Resolve<ICandidateDataSource>();
        // Clearing first lets a repeat call replace the candidates; Add order puts the first data
        // at index 0 as Candidate1.
        candidatesManager.Candidates.Clear();
        candidatesManager.Candidates.Add(CreateCandidate(CANDIDATE_1, source.GetCandidate1()));
        candidatesManager.Candidates.Add(CreateCandidate(CANDIDATE_2, source.GetCandidate2()));
    }

    public virtual void SwitchTurn(CandidatesManagerViewModel candidatesManager)
    {
        // When CurrentCandidate is null or neither candidate, the turn goes to Candidate1.
        candidatesManager.CurrentCandidate = candidatesManager.CurrentCandidate == candidatesManager.Candidate1 ? candidatesManager.Candidate2 : candidatesManager.Candidate1;
    }

    public virtual void InitialSwitchTurn(CandidatesManagerViewModel candidatesManager)
    {
        candidatesManager.CurrentCandidate = candidatesManager.Candidate1;
    }

    public virtual void ResolveDistrictCaptureEffects(CandidatesManagerViewModel candidatesManager, DistrictViewModel district)
    {
    }

    public virtual void SetPlayerCandidateName(CandidatesManagerViewModel candidatesManager, string arg)
    {
        candidatesManager.Candidate1.Name = arg;
    }

    public virtual void SetPlayerCharacterId(CandidatesManagerViewModel candidatesManager, string arg)
    {
        candidatesManager.Candidate1.CharacterId = arg;
        // Becomes null when no character has the given id.
        candidatesManager.Candidate1.CharacterData = FindCharacter(arg);
    }

    public virtual void SetCandidate1UniqueAction(CandidatesManagerViewModel candidatesManager, string arg)
    {
        candidatesManager.Candidate1.UniqueAction = arg;
    }

    public virtual void SetCandidate1StartingFunds(CandidatesManagerViewModel candidatesManager, int arg)
    {
        candidatesManager.Candidate1.StartingMoney = arg;
        // Setting Money too puts the current money back to the starting funds and drops any
        // earlier spending.
        candidatesManager.Candidate1.Money = arg;
    }

    public virtual void ClearCandidate1Bonus(CandidatesManagerViewModel candidatesManager)
    {
        candidatesManager.Candidate1.Bonuses.Clear();
    }

    public virtual void AddCandidate1Bonus(CandidatesManagerViewModel candidatesManager, CandidateBonusViewModel candidateBonus)
    {
        candidatesManager.Candidate1.Bonuses.Add(candidateBonus);
    }

    public virtual void AssignCommandPoints(CandidatesManagerViewModel candidatesManager)
    {
        CandidateViewModel candidate = candidatesManager.CurrentCandidate;
        // Example: base 5, one ADD_COMMAND_POINTS bonus of 2 and a district penalty of 3 give 4;
        // penalties totalling 9 give -2, set as 0.
        int commandPoints = BASE_COMMAND_POINTS;
        foreach (CandidateBonusViewModel bonus in candidate.Bonuses)
        {
            if (bonus.Type == CandidateBonusType.ADD_COMMAND_POINTS.Name)
            {
                commandPoints += bonus.Data.GetParameterAsInt("Amount");
            }
        }
        foreach (DistrictViewModel district in candidatesManager.ParentModelCenter.DistrictsManager.CurrentMapDistricts)
        {
            foreach (PenaltyViewModel penalty in district.Penalties)
            {
                if (penalty.CandidateId == candidate.Identifier)
                {
                    commandPoints -= penalty.CommandPenalty;
                }
            }
        }
        // Goes through the candidate's SetCommandPoints command, so the handler does the write.
        ExecuteCommand(candidate.SetCommandPoints, System.Math.Max(0, commandPoints));
    }

    public virtual void EndDay(CandidatesManagerViewModel candidatesManager)
    {
        // Every staff member starts unpaid, so anyone not reached by a payment stays unpaid.
        // Salaries go in candidate, then staff, order: with Money 250 and three salaries of 100,
        // the first two are paid, 50 is left and the third stays unpaid.
        ExecuteCommand(candidatesManager.MarkAllStaffAsUnpaid);
        foreach (CandidateViewModel candidate in candidatesManager.Candidates)
        {
            foreach (StaffViewModel staff in candidate.StaffList)
            {
                ExecuteCommand(candidatesManager.PaySalary, staff);
            }
        }
    }

    public virtual void Reset(CandidatesManagerViewModel candidatesManager)
    {
        candidatesManager.CurrentCandidate = null;
        candidatesManager.Candidates.Clear();
    }

    public virtual void RunStartOfTurnProcesses(CandidatesManagerViewModel candidatesManager)
    {
        CandidateViewModel candidate = candidatesManager.CurrentCandidate;
        // Both candidates' staff are reset, since SpendCommandPoints needs both counts at zero
        // before it grants new ones.
        foreach (CandidateViewModel each in candidatesManager.Candidates)
        {
            foreach (StaffViewModel staff in each.StaffList)
            {
                // Staff act only once commanded this turn, their own candidate's.
                staff.moveCount = 0;
                staff.actionCount = 0;
            }
        }
        foreach (StaffViewModel staff in candidate.StaffList)
        {
            // A threat bought for n turns holds for its target's next n turns; so does being disabled.
            staff.Terrorized = staff.TerrorCount > 0;
            // Example: TerrorCount 2 leaves Terrorized true with 1 left, then true with 0, then
            // false.
            staff.TerrorCount = System.Math.Max(0, staff.TerrorCount - 1);
            staff.Disabled = staff.DisableCount > 0;
            staff.DisableCount = System.Math.Max(0, staff.DisableCount - 1);
            // Counts down with each of the candidate's turns and stays at zero.
            staff.ActionTurnsCount = System.Math.Max(0, staff.ActionTurnsCount - 1);
        }
        foreach (DistrictViewModel district in candidatesManager.ParentModelCenter.DistrictsManager.CurrentMapDistricts)
        {
            // Each district is given the candidate whose turn is starting.
            ExecuteCommand(district.ResetOnEndTurn, candidate);
        }
    }

    public virtual void MarkAllStaffAsUnpaid(CandidatesManagerViewModel candidatesManager)
    {
        foreach (CandidateViewModel candidate in candidatesManager.Candidates)
        {
            foreach (StaffViewModel staff in candidate.StaffList)
            {
                staff.SalaryPaid = false;
            }
        }
    }

    public virtual void PaySalary(CandidatesManagerViewModel candidatesManager, StaffViewModel staff)
    {
        // A candidate who cannot afford a salary leaves that staff member unpaid.
        CandidateViewModel candidate = staff.ParentCandidate;
        int salary = staff.DailySalary;
        // An exact amount pays: Money 100 and salary 100 leave 0.
        if (candidate.Money >= salary)
        {
            candidate.Money = candidate.Money - salary;
            staff.SalaryPaid = true;
        }
    }

    public virtual void ConsumeAction(CandidatesManagerViewModel candidatesManager, StaffViewModel staff)
    {
        // Uses up one of the actions granted by SpendCommandPoints.
        staff.actionCount = staff.actionCount - 1;
        // The district's tally of the candidate's acts, one of the undecided voters' factors.
        ActionCountViewModel acts = CoreUtils.GetDistrictViewModel(staff.CurrentDistrict).FindActionCount(staff.ParentCandidate.Identifier);
        acts.Value = acts.Value + 1;
    }

    private static CharacterStaticData FindCharacter(string characterId)
    {
        // Array.Find returns null when no character matches the id.
        return System.Array.Find(Common.Query.QuerySystem.Query<CharacterStaticData[]>("GetAllCharacterStaticData"), character => character.Id == characterId);
    }

    private static CandidateViewModel CreateCandidate(string identifier, CandidateData data)
    {
        // Created through the container's CandidateController, so the candidate's commands are
        // wired to that controller.
        CandidateViewModel candidate = (CandidateViewModel)GameManager.Container.Resolve<CandidateController>().Create();
        candidate.Identifier = identifier;
        candidate.Name = data.Name;
        candidate.CharacterId = data.CharacterId;
        candidate.CharacterData = FindCharacter(data.CharacterId);
        // The player type is looked up by key in the game variables, and IsAiControlled compares
        // the result with "AI".
        candidate.PlayerType = GameVariablesQuery.Get(data.PlayerTypeKey);
        // Both candidates start with the same StartingFunds value.
        candidate.StartingMoney = GameVariablesQuery.GetInt(STARTING_FUNDS);
        candidate.Money = candidate.StartingMoney;
        candidate.StartingDistrict = data.StartingDistrict;
        candidate.UniqueAction = data.UniqueAction;

        IssueController issueController = GameManager.Container.Resolve<IssueController>();
        foreach (IssueData issueData in data.Issues)
        {
            IssueViewModel issue = (IssueViewModel)issueController.Create();
            issue.Name = issueData.Name;
            issue.Value = issueData.Value;
            candidate.Issues.Add(issue);
        }

        StaffController staffController = GameManager.Container.Resolve<StaffController>();
        foreach (StaffData staffData in data.StaffList)
        {
            StaffViewModel staff = (StaffViewModel)staffController.Create();
            // Known by its candidate and its place, as the events name staff: "Candidate2Staff1".
            staff.Identifier = identifier + "Staff" + candidate.StaffList.Count;
            staff.Name = staffData.Name;
            staff.Avatar = staffData.CharacterAvatar;
            staff.CharacterAvatar = staffData.CharacterAvatar;
            staff.Type = staffData.Type;
            staff.Loyalty = staffData.Loyalty;
            staff.CurrentDistrict = staffData.CurrentDistrict;
            // Count is read before Add, so numbering starts at Staff0; Add also sets the staff's
            // ParentCandidate.
            candidate.StaffList.Add(staff);
        }
        return candidate;
    }

    // A replacement has one price whatever the types, more with each replacement the candidate has made, so the cost shown before the new type is the cost paid after it.
    public static int ResolveReplacementCost(StaffViewModel staff)
    {
        // With 1500 per replacement, no earlier replacements cost 1500 and two earlier ones cost
        // 4500.
        return REPLACEMENT_PRICE * (1 + staff.ParentCandidate.ReplaceStaffCount);
    }
    #endregion

    #region Constants

    private const string CANDIDATE_1 = "Candidate1";
    private const string CANDIDATE_2 = "Candidate2";

    private const string STARTING_FUNDS = "StartingFunds";

    // The command points of a turn before bonuses and penalties.
    private const int BASE_COMMAND_POINTS = 5;

    private const int REPLACEMENT_PRICE = 1500;
    #endregion
}
