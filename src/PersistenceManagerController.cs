/*
 * Copies the game's state into a SavedGame and back again. Save walks the model center, the
 * candidates and the current map's districts into the saved classes, then writes them to the slot.
 * Loading runs in stages. Load reads the file into LoadedGame, and ProcessLoad resets the model
 * and sets difficulty and opponent. ProcessLoadCandidates restores each candidate with its issues
 * and bonuses. ProcessLoadAfterMapLoaded restores districts, staff and the day, then clears
 * LoadedGame. Candidates, districts, patrons and staff are found by id, name or position rather
 * than created, so the model must already hold them; issues, bonuses and penalties are rebuilt.
 */
using System.Collections.Generic;
using System.Linq;

using Common.Query;
using Game;
using Persistence;

public class PersistenceManagerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new PersistenceManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Save(PersistenceManagerViewModel persistenceManager, string arg)
    {
        ModelCenterViewModel modelCenter = persistenceManager.ModelCenter;
        CandidatesManagerViewModel candidatesManager = modelCenter.CandidatesManager;
        SavedGame game = new SavedGame();
        game.DistrictSet = modelCenter.DistrictsManager.SelectedDistrictSet;
        game.Difficulty = modelCenter.Difficulty;
        game.OpponentType = modelCenter.OpponentType;
        game.OpponentAction = modelCenter.OpponentAction;
        // CurrentCandidate must be set, because its id decides on load which turns are replayed.
        game.CurrentCandidate = candidatesManager.CurrentCandidate.Identifier;
        game.DayCount = candidatesManager.CampaignManager.DayCount;
        game.TotalDays = candidatesManager.CampaignManager.TotalDays;
        // Candidates are saved in the manager's order, and the load uses that order to pick the
        // replayed turns.
        foreach (CandidateViewModel candidate in candidatesManager.Candidates)
        {
            game.Candidates.Add(SaveCandidate(candidate));
        }
        // Only the districts of the current map are saved.
        foreach (DistrictViewModel district in modelCenter.DistrictsManager.CurrentMapDistricts)
        {
            game.Districts.Add(SaveDistrict(district));
        }
        // The file is written before FileName changes, so a write that throws leaves the previous
        // name in place.
        game.Write(arg);
        persistenceManager.FileName = arg;
    }

    // The game is held from its load until its state has been restored, which is while a game loads.
    public virtual void Load(PersistenceManagerViewModel persistenceManager, string arg)
    {
        // Read throws when the slot has no file, and then neither LoadedGame nor FileName changes.
        persistenceManager.LoadedGame = SavedGame.Read(arg);
        persistenceManager.FileName = arg;
    }

    // The setup begins from a reset model with the saved game's difficulty and opponent.
    public virtual void ProcessLoad(PersistenceManagerViewModel persistenceManager)
    {
        SavedGame game = persistenceManager.LoadedGame;
        ModelCenterViewModel modelCenter = persistenceManager.ModelCenter;
        // Reset runs first so that the difficulty and opponent are set on the reset model.
        ExecuteCommand(modelCenter.Reset);
        ExecuteCommand(modelCenter.SetDifficulty, game.Difficulty);
        ExecuteCommand(modelCenter.SetOpponentType, game.OpponentType);
        modelCenter.OpponentAction = game.OpponentAction;
    }

    public virtual void ProcessLoadCandidates(PersistenceManagerViewModel persistenceManager)
    {
        ModelCenterViewModel modelCenter = persistenceManager.ModelCenter;
        foreach (SavedCandidate saved in persistenceManager.LoadedGame.Candidates)
        {
            // Each saved id must match a candidate the manager already holds.
            CandidateViewModel candidate = modelCenter.CandidatesManager.FindCandidate(saved.Id);
            candidate.Name = saved.Name;
            candidate.CharacterId = saved.CharacterId;
            // CharacterData is looked up among all character static data by the saved id;
            // Array.Find gives null when no character matches.
            candidate.CharacterData = System.Array.Find(QuerySystem.Query<CharacterStaticData[]>("GetAllCharacterStaticData"), character => character.Id == saved.CharacterId);
            candidate.UniqueAction = saved.UniqueAction;
            candidate.StartingDistrict = saved.StartingDistrict;
            candidate.StartingMoney = saved.StartingMoney;
            candidate.Money = saved.Money;
            candidate.Expenditures = saved.Expenditures;
            candidate.RaiseFundsAmount = saved.RaiseFundsAmount;
            candidate.CommandPoints = saved.CommandPoints;
            candidate.CorruptionPoints = saved.CorruptionPoints;
            candidate.ScandalousActionCount = saved.ScandalousActionCount;
            candidate.ScandalThreshold = saved.ScandalThreshold;
            candidate.ReplaceStaffCount = saved.ReplaceStaffCount;

            IssueController issueController = GameManager.Container.Resolve<IssueController>();
            // Issues are cleared and rebuilt, so any the reset or setup gave the candidate are
            // replaced by the saved ones.
            candidate.Issues.Clear();
            foreach (SavedValue savedIssue in saved.Issues)
            {
                IssueViewModel issue = (IssueViewModel)issueController.Create();
                issue.Name = savedIssue.Name;
                issue.Value = savedIssue.Value;
                candidate.Issues.Add(issue);
            }

            // One creator serves all of this candidate's bonuses.
            CandidateBonusCreator creator = new CandidateBonusCreator(GameManager.Container.Resolve<CandidateBonusController>(), GameManager.Container.Resolve<ParameterController>());
            candidate.Bonuses.Clear();
            foreach (string bonusId in saved.Bonuses)
            {
                // Bonuses go through the AddBonus command in saved order, each rebuilt from the
                // data FindBonus finds by id.
                ExecuteCommand(candidate.AddBonus, creator.Create(FindBonus(modelCenter.DistrictsManager, bonusId)));
            }
        }
    }

    public virtual void ProcessLoadAfterMapLoaded(PersistenceManagerViewModel persistenceManager)
    {
        SavedGame game = persistenceManager.LoadedGame;
        ModelCenterViewModel modelCenter = persistenceManager.ModelCenter;
        // The saved day replays from the player's turn: the turns begun that day begin again, so the counts their starts run down go back up one.
        List<string> replayed = game.Candidates.Take(game.Candidates.FindIndex(candidate => candidate.Id == game.CurrentCandidate) + 1).Select(candidate => candidate.Id).ToList();

        // With candidates [A, B] saved and CurrentCandidate B, FindIndex gives 1 and Take(2) gives
        // [A, B]; with CurrentCandidate A only [A] is replayed. If no id matched, FindIndex is -1
        // and Take(0) leaves the list empty.
        foreach (SavedDistrict saved in game.Districts)
        {
            // First throws when the current map has no district with the saved id.
            LoadDistrict(modelCenter.DistrictsManager.CurrentMapDistricts.First(district => district.Identifier == saved.Id), saved, replayed);
        }

        foreach (SavedCandidate saved in game.Candidates)
        {
            CandidateViewModel candidate = modelCenter.CandidatesManager.FindCandidate(saved.Id);
            // Staff are matched by position, so StaffList must hold at least as many entries as
            // the save, in the same order.
            for (int i = 0; i < saved.Staff.Count; ++i)
            {
                LoadStaff(candidate.StaffList[i], saved.Staff[i], i, replayed.Contains(saved.Id));
            }
        }

        CampaignManagerViewModel campaign = modelCenter.CandidatesManager.CampaignManager;
        campaign.TotalDays = game.TotalDays;
        campaign.DayCount = game.DayCount;
        // LoadedGame is cleared once all is restored, so both earlier stages must run before this
        // one.
        persistenceManager.LoadedGame = null;
    }

    private static SavedCandidate SaveCandidate(CandidateViewModel candidate)
    {
        SavedCandidate saved = new SavedCandidate();
        saved.Id = candidate.Identifier;
        saved.Name = candidate.Name;
        saved.CharacterId = candidate.CharacterId;
        saved.UniqueAction = candidate.UniqueAction;
        saved.StartingDistrict = candidate.StartingDistrict;
        saved.StartingMoney = candidate.StartingMoney;
        saved.Money = candidate.Money;
        saved.Expenditures = candidate.Expenditures;
        saved.RaiseFundsAmount = candidate.RaiseFundsAmount;
        saved.CommandPoints = candidate.CommandPoints;
        saved.CorruptionPoints = candidate.CorruptionPoints;
        saved.ScandalousActionCount = candidate.ScandalousActionCount;
        saved.ScandalThreshold = candidate.ScandalThreshold;
        saved.ReplaceStaffCount = candidate.ReplaceStaffCount;
        // Only bonus ids are kept; FindBonus looks the data back up on load.
        saved.Bonuses.AddRange(candidate.Bonuses.Select(bonus => bonus.Id));
        saved.Issues.AddRange(candidate.Issues.Select(issue => new SavedValue(issue.Name, issue.Value)));
        foreach (StaffViewModel staff in candidate.StaffList)
        {
            SavedStaff savedStaff = new SavedStaff();
            savedStaff.Name = staff.Name;
            savedStaff.Type = staff.Type;
            savedStaff.Avatar = staff.Avatar;
            savedStaff.CharacterAvatar = staff.CharacterAvatar;
            savedStaff.Loyalty = staff.Loyalty;
            savedStaff.CurrentDistrict = staff.CurrentDistrict;
            savedStaff.SalaryPaid = staff.SalaryPaid;
            savedStaff.MoveCount = staff.moveCount;
            savedStaff.ActionCount = staff.actionCount;
            savedStaff.TerrorCount = staff.TerrorCount;
            savedStaff.Terrorized = staff.Terrorized;
            savedStaff.DisableCount = staff.DisableCount;
            savedStaff.Disabled = staff.Disabled;
            savedStaff.ActionTurnsCount = staff.ActionTurnsCount;
            saved.Staff.Add(savedStaff);
        }
        return saved;
    }

    private static SavedDistrict SaveDistrict(DistrictViewModel district)
    {
        SavedDistrict saved = new SavedDistrict();
        saved.Id = district.Identifier;
        saved.Population = district.Population;
        saved.Blocked = district.Blocked;
        saved.BlockedBy = district.BlockedBy;
        saved.BlockedCount = district.BlockedCount;
        saved.Concerns.AddRange(district.Concerns.Select(concern => new SavedValue(concern.Name, concern.Value)));
        foreach (PatronViewModel patron in district.Patrons)
        {
            SavedPatron savedPatron = new SavedPatron();
            savedPatron.Name = patron.Name;
            // Each relationship's candidate id goes into the SavedValue's Name.
            savedPatron.Relationships.AddRange(patron.Relationships.Select(relationship => new SavedValue(relationship.CandidateId, relationship.Value)));
            saved.Patrons.Add(savedPatron);
        }
        saved.Reputations.AddRange(district.ReputationCollection.Select(reputation => new SavedValue(reputation.CandidateId, reputation.Value)));
        saved.ActionCounts.AddRange(district.ActionCounts.Select(actionCount => new SavedValue(actionCount.CandidateId, actionCount.Value)));
        foreach (ScandalViewModel scandal in district.Scandals)
        {
            SavedScandal savedScandal = new SavedScandal();
            savedScandal.CandidateId = scandal.CandidateId;
            savedScandal.TokenCount = scandal.TokenCount;
            savedScandal.UncheckedCount = scandal.UncheckedCount;
            savedScandal.DisplayCount = scandal.DisplayCount;
            saved.Scandals.Add(savedScandal);
        }
        foreach (FundsViewModel funds in district.Funds)
        {
            SavedFunds savedFunds = new SavedFunds();
            savedFunds.CandidateId = funds.CandidateId;
            savedFunds.Limit = funds.Limit;
            savedFunds.Available = funds.Available;
            saved.Funds.Add(savedFunds);
        }
        foreach (PenaltyViewModel penalty in district.Penalties)
        {
            SavedPenalty savedPenalty = new SavedPenalty();
            savedPenalty.CandidateId = penalty.CandidateId;
            savedPenalty.CommandPenalty = penalty.CommandPenalty;
            savedPenalty.ReputationDeducted = penalty.ReputationDeducted;
            savedPenalty.RelationshipDeducted = penalty.RelationshipDeducted;
            savedPenalty.ScandalLevel = penalty.ScandalLevel;
            saved.Penalties.Add(savedPenalty);
        }
        return saved;
    }

    private static void LoadDistrict(DistrictViewModel district, SavedDistrict saved, List<string> replayed)
    {
        district.Population = saved.Population;
        district.Blocked = saved.Blocked;
        district.BlockedBy = saved.BlockedBy;
        // Saved 2, blocked by B, with B's turn replayed, loads as 3. If the blocker is not
        // replayed, or the district is not blocked, it stays 2.
        district.BlockedCount = saved.BlockedCount + (saved.Blocked && replayed.Contains(saved.BlockedBy) ? 1 : 0);
        foreach (SavedValue concern in saved.Concerns)
        {
            // Saved values overwrite items the district already holds; each name must be found.
            district.FindConcern(concern.Name).Value = concern.Value;
        }
        foreach (SavedPatron savedPatron in saved.Patrons)
        {
            // Patrons are matched by Name, and First throws when the district has no patron of
            // that name.
            PatronViewModel patron = district.Patrons.First(districtPatron => districtPatron.Name == savedPatron.Name);
            foreach (SavedValue relationship in savedPatron.Relationships)
            {
                patron.FindRelationship(relationship.Name).Value = relationship.Value;
            }
        }
        foreach (SavedValue reputation in saved.Reputations)
        {
            district.FindReputation(reputation.Name).Value = reputation.Value;
        }
        foreach (SavedValue actionCount in saved.ActionCounts)
        {
            district.FindActionCount(actionCount.Name).Value = actionCount.Value;
        }
        foreach (SavedScandal savedScandal in saved.Scandals)
        {
            ScandalViewModel scandal = district.FindScandal(savedScandal.CandidateId);
            scandal.TokenCount = savedScandal.TokenCount;
            scandal.UncheckedCount = savedScandal.UncheckedCount;
            scandal.DisplayCount = savedScandal.DisplayCount;
        }
        foreach (SavedFunds savedFunds in saved.Funds)
        {
            FundsViewModel funds = district.FindFunds(savedFunds.CandidateId);
            funds.Limit = savedFunds.Limit;
            funds.Available = savedFunds.Available;
        }
        PenaltyController penaltyController = GameManager.Container.Resolve<PenaltyController>();
        // Penalties, unlike the other district items, are recreated: the list is cleared and a new
        // penalty is made for each saved one.
        district.Penalties.Clear();
        foreach (SavedPenalty savedPenalty in saved.Penalties)
        {
            PenaltyViewModel penalty = (PenaltyViewModel)penaltyController.Create();
            penalty.CandidateId = savedPenalty.CandidateId;
            penalty.CommandPenalty = savedPenalty.CommandPenalty;
            penalty.ReputationDeducted = savedPenalty.ReputationDeducted;
            penalty.RelationshipDeducted = savedPenalty.RelationshipDeducted;
            penalty.ScandalLevel = savedPenalty.ScandalLevel;
            district.Penalties.Add(penalty);
        }
    }

    // The type's pay and counts come with it; a count its turn's start ran down goes back up one when that start is replayed.
    private static void LoadStaff(StaffViewModel staff, SavedStaff saved, int index, bool replayed)
    {
        IQueryRequest request = QuerySystem.Start("GetStaffStaticData");
        request.AddParameter("Type", saved.Type);
        // Static data for the type is applied first, so the saved values written after it win
        // wherever both set the same property.
        StaffController.SetStaffData(staff, QuerySystem.Complete<StaffStaticData>(request), index);
        staff.Name = saved.Name;
        staff.Avatar = saved.Avatar;
        staff.CharacterAvatar = saved.CharacterAvatar;
        staff.Loyalty = saved.Loyalty;
        staff.CurrentDistrict = saved.CurrentDistrict;
        staff.SalaryPaid = saved.SalaryPaid;
        staff.moveCount = saved.MoveCount;
        staff.actionCount = saved.ActionCount;
        staff.Terrorized = saved.Terrorized;
        staff.Disabled = saved.Disabled;
        // Replayed and terrorized, a saved TerrorCount of 1 loads as 2; otherwise it stays 1.
        // DisableCount follows the same rule with Disabled.
        staff.TerrorCount = replayed && saved.Terrorized ? saved.TerrorCount + 1 : saved.TerrorCount;
        staff.DisableCount = replayed && saved.Disabled ? saved.DisableCount + 1 : saved.DisableCount;
        // A count of 0 stays 0 even when replayed, while 2 becomes 3.
        staff.ActionTurnsCount = replayed && saved.ActionTurnsCount > 0 ? saved.ActionTurnsCount + 1 : saved.ActionTurnsCount;
    }

    // A candidate's bonus is a district's or a trait's or flaw's, known by its id.
    private static CandidateBonusData FindBonus(DistrictsManagerViewModel districtsManager, string bonusId)
    {
        // Every district in the manager is searched, not only the current map's, and a district
        // bonus wins over a trait or flaw with the same id.
        foreach (DistrictViewModel district in districtsManager.Districts)
        {
            foreach (CandidateBonusData bonus in district.RawData.Bonuses)
            {
                if (bonus.Id == bonusId)
                {
                    return bonus;
                }
            }
        }
        // Traits are searched before flaws, each set fetched by name, and the first entry with a
        // matching id is returned.
        foreach (string setName in new[] { BonusesDataPool.TRAITS, BonusesDataPool.FLAWS })
        {
            IQueryRequest request = QuerySystem.Start("GetBonusSet");
            request.AddParameter("Name", setName);
            BonusSetData bonusSet = QuerySystem.Complete<BonusSetData>(request);
            for (int i = 0; i < bonusSet.EntryCount; ++i)
            {
                if (bonusSet.GetAt(i).Bonus.Id == bonusId)
                {
                    return bonusSet.GetAt(i).Bonus;
                }
            }
        }
        // When nothing matches, the assertion reports the id and null goes back to the caller.
        Assertion.Assert(false, "No bonus " + bonusId);
        return null;
    }
    #endregion
}
