/*
 * Randomizes the chosen parts of the game setup in a single Process call. Each boolean flag on the
 * view model switches on one step; the flags are set through their own setter commands. The steps
 * run in a fixed order against the model center's candidate and district managers, mostly through
 * commands. The home district is drawn after the map step, from the districts whose set equals the
 * manager's SelectedDistrictSet at that moment. Staff setup runs last.
 */
using System.Collections.Generic;
using System.Linq;

using Common.Query;
using Game;
using UnityEngine;

public class RandomizeSetupController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new RandomizeSetupViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void Process(RandomizeSetupViewModel randomizeSetup)
    {
        ModelCenterViewModel modelCenter = randomizeSetup.ModelCenter;
        CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
        DistrictsManagerViewModel districts = modelCenter.DistrictsManager;
        if (randomizeSetup.CandidateAndTraits)
        {
            // Random.Range with ints excludes its upper bound, so the index falls in 0 to Length -
            // 1; the step needs a non-empty character list.
            CharacterStaticData[] characters = QuerySystem.Query<CharacterStaticData[]>("GetAllCharacterStaticData");
            CharacterStaticData character = characters[Random.Range(0, characters.Length)];
            ExecuteCommand(candidates.SetPlayerCharacterId, character.Id);
            ExecuteCommand(candidates.SetPlayerCandidateName, character.Name);
            ExecuteCommand(modelCenter.RandomizeCandidate1Bonuses);
        }
        if (randomizeSetup.Platform)
        {
            // A working copy of all concerns; each drawn concern is removed, so no two issue slots
            // get the same one, and there must be at least as many concerns as slots.
            List<Concern> concerns = new List<Concern>(Concern.ALL);
            for (int i = 0; i < candidates.Candidate1.Issues.Count; ++i)
            {
                // Example: with 5 concerns and 3 issue slots, the draws are taken from 5, then 4,
                // then 3 remaining concerns.
                int index = Random.Range(0, concerns.Count);
                ExecuteCommand(modelCenter.ChangeCandidate1Issue, new ChangeIssueData { Index = i, Name = concerns[index].Id });
                concerns.RemoveAt(index);
            }
        }
        if (randomizeSetup.Map)
        {
            ExecuteCommand(modelCenter.SetSelectedDistrictSet, QuerySystem.Query<DistrictSetData>("GetRandomDistrictSetData").Id);
        }
        if (randomizeSetup.HomeDistrict)
        {
            // Only the districts of the selected set can become the home district.
            DistrictViewModel[] homes = districts.Districts.Where(district => district.DistrictSet == districts.SelectedDistrictSet).ToArray();
            ExecuteCommand(modelCenter.SetCandidate1StartingDistrict, homes[Random.Range(0, homes.Length)].Identifier);
        }
        if (randomizeSetup.DistrictConcerns)
        {
            foreach (DistrictViewModel district in districts.Districts)
            {
                foreach (ConcernViewModel concern in district.Concerns)
                {
                    // The + 1 makes the top reachable, so each value falls in 0 to 100 inclusive.
                    concern.Value = Random.Range(0, MAX_CONCERN_VALUE + 1);
                }
            }
        }
        if (randomizeSetup.DistrictPopulation)
        {
            // The set names are copied to an array first; within each set, populations are zeroed
            // before DistributePopulation runs, so the command starts from zero.
            foreach (string districtSet in districts.Districts.Select(district => district.DistrictSet).Distinct().ToArray())
            {
                foreach (DistrictViewModel district in districts.Districts.Where(district => district.DistrictSet == districtSet))
                {
                    district.Population = 0;
                }
                ExecuteCommand(districts.DistributePopulation, districtSet);
            }
        }
        if (randomizeSetup.DistrictPatrons)
        {
            foreach (PatronViewModel patron in districts.Districts.SelectMany(district => district.Patrons))
            {
                // The two candidates' values still add up to the scale's top, as the relationship distribution keeps them.
                int value = Random.Range(0, KapitanRelationshipDisplay.MAX_KAPITAN_RELATIONSHIP + 1);
                // Example: if the top were 100, a draw of 30 gives Candidate1 30 and Candidate2
                // 70.
                patron.FindRelationship(candidates.Candidate1.Identifier).Value = value;
                patron.FindRelationship(candidates.Candidate2.Identifier).Value = KapitanRelationshipDisplay.MAX_KAPITAN_RELATIONSHIP - value;
            }
        }
        if (randomizeSetup.Staff)
        {
            ExecuteCommand(modelCenter.SetupRandomStaff);
        }
    }

    public virtual void SetCandidateAndTraits(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        // Each setter only stores its flag; nothing is randomized until Process runs.
        randomizeSetup.CandidateAndTraits = arg;
    }

    public virtual void SetPlatform(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        randomizeSetup.Platform = arg;
    }

    public virtual void SetMap(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        randomizeSetup.Map = arg;
    }

    public virtual void SetHomeDistrict(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        randomizeSetup.HomeDistrict = arg;
    }

    public virtual void SetDistrictConcerns(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        randomizeSetup.DistrictConcerns = arg;
    }

    public virtual void SetDistrictPopulation(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        randomizeSetup.DistrictPopulation = arg;
    }

    public virtual void SetDistrictPatrons(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        randomizeSetup.DistrictPatrons = arg;
    }

    public virtual void SetStaff(RandomizeSetupViewModel randomizeSetup, bool arg)
    {
        randomizeSetup.Staff = arg;
    }
    #endregion

    #region Constants

    /// <summary>
    /// Upper bound, inclusive, of a randomized district concern value.
    /// </summary>
    private const int MAX_CONCERN_VALUE = 100;
    #endregion
}
