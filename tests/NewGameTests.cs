/*
 * Walks through the new-game setup screens with typed commands and checks that the game starts
 * with what was picked there. NewGame rebuilds the main scene, presses a title button and returns
 * the model center that the setup writes to. The tests read the candidate, map, platform, staff,
 * funds, difficulty and opponent from it before and after StartGame. Further tests check setup
 * rules as buttons are clicked: an empty name is kept, no concern appears twice on the platform,
 * trait and flaw differ in bonus type, and each randomize flag changes only its own area. Going
 * back from candidate selection returns to the title.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Query;
using Example;
using Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class NewGameTests
	{
		/// <summary>
		/// The default button starts a plain game; the wait lets the setup screens load before the
		/// model center is read.
		/// </summary>
		private static ModelCenterViewModel NewGame(TypedInput input, string button = "NewGame")
		{
			MainScene.Build();
			input.Run("click " + button);
			input.Run("wait 3");
			return GameObject.Find("TitleScreen").GetComponent<TitleScreenView>().ModelCenter;
		}

		/// <summary>
		/// Takes the last object with that name in Engine.Objects order; Last throws if there is
		/// none.
		/// </summary>
		private static T Find<T>(string name) where T : Component
		{
			return Engine.Objects.Last(gameObject => gameObject.name == name).GetComponent<T>();
		}

		[Fact]
		public void ANewGameSetUpScreenByScreenStartsWithExactlyTheChosenValues()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = NewGame(input);
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			string setup = input.Run("look");
			Assert.Contains("[CandidateNext] Next", setup);
			// The HUD stands behind the setup's cover until the game begins.
			Assert.DoesNotContain("[EndTurn]", setup);
			// EndTurn can't be reached while the setup covers the HUD.
			Assert.Equal("nothing to click named EndTurn\n", input.Run("click EndTurn"));

			string firstCharacter = candidates.Candidate1.CharacterId;
			// NextCandidate must change the character id, so the later check can tell that the
			// choice held.
			input.Run("click NextCandidate");
			string character = candidates.Candidate1.CharacterId;
			Assert.NotEqual(firstCharacter, character);
			input.Run("type NameField Juan Cruz");
			input.Run("click NextTrait");
			input.Run("click NextFlaw");
			input.Run("click NextAction");
			// The chosen trait, flaw and unique action are read from the selectors, to be compared
			// after the game starts.
			BonusEntryData trait = Find<BonusSetSelector>("TraitSelector").SelectedBonusEntry;
			BonusEntryData flaw = Find<BonusSetSelector>("FlawSelector").SelectedBonusEntry;
			string action = Find<CandidateActionSelector>("ActionSelector").SelectedEntry.Id;
			string look = input.Run("look");
			// The splash shows the typed name in capitals.
			Assert.Contains("[SplashName] JUAN CRUZ", look);
			Assert.Contains("[Trait] " + trait.LocalizedDisplayName, look);
			Assert.Contains("[Flaw] " + flaw.LocalizedDisplayName, look);
			input.Run("click CandidateNext");

			string firstMap = modelCenter.DistrictsManager.SelectedDistrictSet;
			input.Run("click NextMap");
			string map = modelCenter.DistrictsManager.SelectedDistrictSet;
			Assert.NotEqual(firstMap, map);
			// Going back to candidate selection and forward again keeps the map that was picked.
			input.Run("click MapBack");
			Assert.Contains("[CandidateNext] Next", input.Run("look"));
			input.Run("click CandidateNext");
			Assert.Equal(map, modelCenter.DistrictsManager.SelectedDistrictSet);
			IQueryRequest request = QuerySystem.Start("GetDistrictSetDataById");
			request.AddParameter("Id", map);
			DistrictSetData districtSet = QuerySystem.Complete<DistrictSetData>(request);
			// The home is the first district of the chosen set that isn't the current starting
			// district, so clicking it makes a real change.
			DistrictData home = Enumerable.Range(0, districtSet.Count).Select(districtSet.GetAt).First(district => district.Id != candidates.Candidate1.StartingDistrict);
			input.Run("click " + home.Id);
			Assert.Contains("[DistrictName] " + home.LocalizedDisplayName, input.Run("look"));
			input.Run("click MapNext");

			string[] firstPlatform = candidates.Candidate1.Issues.Select(issue => issue.Name).ToArray();
			input.Run("click NextPlatform2");
			string[] platform = candidates.Candidate1.Issues.Select(issue => issue.Name).ToArray();
			// NextPlatform2 changes only the second issue.
			Assert.Equal(firstPlatform[0], platform[0]);
			Assert.NotEqual(firstPlatform[1], platform[1]);
			StaffType firstStaff = candidates.Candidate1.StaffList[1].Type;
			input.Run("click NextStaff2");
			StaffType[] staff = candidates.Candidate1.StaffList.Select(member => member.Type).ToArray();
			Assert.NotEqual(firstStaff, staff[1]);
			// Staff types stay distinct after the change.
			Assert.Equal(staff.Length, staff.Distinct().Count());
			input.Run("click NextFunds");
			int funds = candidates.Candidate1.StartingMoney;
			Assert.Equal(20000, funds);
			input.Run("click NextDifficulty");
			input.Run("click NextOpponentType");
			// One click each moves the difficulty to Hard and the opponent to Aggressive.
			Assert.Equal("Hard", modelCenter.Difficulty);
			Assert.Equal("Aggressive", modelCenter.OpponentType);
			look = input.Run("look");
			Assert.Contains("[Difficulty] Hard", look);
			// The splash's funds text carries the funds icon markup before the comma-separated
			// figure.
			Assert.Contains("[SplashFunds]  <a name=\"Funds\"><quad class=\"funds\"></a> 20,000", look);
			input.Run("click StartGame");
			input.Run("wait 10");

			CandidateViewModel player = candidates.Candidate1;
			Assert.True(QuerySystem.Query<bool>("IsGameSetupFinished"));
			Assert.Equal(character, player.CharacterId);
			Assert.Equal("Juan Cruz", player.Name);
			Assert.Equal("Juan Cruz", player.StaffList[0].Name);
			Assert.Equal(action, player.UniqueAction);
			// The bonuses are the trait, then the flaw, then the home district's own bonuses, in
			// that order.
			Assert.Equal(new[] { trait.Id, flaw.Id }.Concat(home.Bonuses.Select(bonus => bonus.Id)), player.Bonuses.Select(bonus => bonus.Id));
			Assert.Equal(map, modelCenter.DistrictsManager.SelectedDistrictSet);
			Assert.Equal(home.Id, player.StartingDistrict);
			Assert.Equal(platform, player.Issues.Select(issue => issue.Name));
			Assert.Equal(staff, player.StaffList.Select(member => member.Type));
			// Only trait or flaw entries whose bonus type is the starting-funds modifier add their
			// Amount. A trait with Amount 5000 and a flaw of another type would give 20000 + 5000
			// = 25000 money.
			int fundsModifiers = new[] { trait, flaw }.Where(entry => entry.Bonus.Type == CandidateBonusType.STARTING_FUNDS_MODIFIER.Name).Sum(entry => entry.Bonus.GetParameterAsInt("Amount"));
			Assert.Equal(funds + fundsModifiers, player.Money);
			Assert.Equal("Hop", candidates.Candidate2.UniqueAction);
			// The opponent's name matches none of the static characters' names.
			Assert.DoesNotContain(candidates.Candidate2.Name, QuerySystem.Query<CharacterStaticData[]>("GetAllCharacterStaticData").Select(each => each.Name));
			Assert.Contains("[Day] Day 1", input.Run("look"));
		}

		[Fact]
		public void AnEmptyNameIsTakenAsTypedAndThePlatformNeverHoldsOneConcernTwice()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = NewGame(input, "NewGameTutorial");
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			// A tutorial game is used so that tutorials are on.
			Assert.True(GameObject.Find("TitleScreen").GetComponent<TutorialTitleView>().TutorialManager.TutorialsEnabled);
			// The candidate's set, if it opens, covers the setup until it is closed.
			input.Run("click TutorialClose");
			input.Run("wait 1");

			// Typing with no text leaves an empty name, which the game keeps through to the start.
			input.Run("type NameField");
			Assert.Equal("", player.Name);
			input.Run("click CandidateNext");
			input.Run("click MapNext");
			// Clicking as many times as there are concerns steps each side through every value,
			// and after every click the two issues still differ.
			for (int i = 0; i < Concern.ALL.Length; ++i) {
				input.Run("click NextPlatform1");
				Assert.NotEqual(player.Issues[0].Name, player.Issues[1].Name);
				input.Run("click PreviousPlatform2");
				Assert.NotEqual(player.Issues[0].Name, player.Issues[1].Name);
			}
			input.Run("click StartGame");
			input.Run("wait 10");

			Assert.True(QuerySystem.Query<bool>("IsGameSetupFinished"));
			Assert.Equal("", modelCenter.CandidatesManager.Candidate1.Name);
		}

		[Fact]
		public void TraitAndFlawAreNeverOfTheSameBonusType()
		{
			TypedInput input = new TypedInput();
			NewGame(input);
			BonusSetSelector trait = Find<BonusSetSelector>("TraitSelector");
			BonusSetSelector flaw = Find<BonusSetSelector>("FlawSelector");

			// Each of six buttons is clicked three times, and after each click the trait's and
			// flaw's bonus types differ.
			foreach (string button in new[] { "NextTrait", "NextFlaw", "PreviousTrait", "PreviousFlaw", "NextCandidate", "RandomCandidate" }) {
				for (int i = 0; i < 3; ++i) {
					input.Run("click " + button);
					Assert.NotEqual(trait.SelectedBonusEntry.Bonus.Type, flaw.SelectedBonusEntry.Bonus.Type);
				}
			}
		}

		[Fact]
		public void EachRandomizeFlagChangesItsOwnAreaAlone()
		{
			ModelCenterViewModel modelCenter = NewGame(new TypedInput());
			RandomizeSetupView randomize = Find<RandomizeSetupView>("RandomizeSetup");
			string[] toggles = { "RandomizeCandidatesAndTraits", "RandomizePlatform", "RandomizeMap", "RandomizeHomeDistrict", "RandomizeConcerns", "RandomizePopulation", "RandomizePatrons", "RandomizeStaff" };

			for (int flag = 0; flag < toggles.Length; ++flag) {
				foreach (string toggle in toggles) {
					// Only the flag under test is on for each round.
					Find<Toggle>(toggle).isOn = toggle == toggles[flag];
				}
				bool changed = false;
				// Up to ten tries are made, since a random draw can land on the same value; every
				// try must leave the other areas as they were.
				for (int attempt = 0; attempt < 10 && !changed; ++attempt) {
					string[] before = Areas(modelCenter);
					randomize.DoNext();
					string[] after = Areas(modelCenter);
					for (int area = 0; area < before.Length; ++area) {
						if (area != flag) {
							Assert.Equal(before[area], after[area]);
						}
					}
					// changed ends the tries as soon as the flagged area differs.
					changed = before[flag] != after[flag];
				}
				Assert.True(changed, toggles[flag]);
			}
		}

		// The setup's areas in the order of the randomize panel's toggles.
		private static string[] Areas(ModelCenterViewModel modelCenter)
		{
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			IEnumerable<DistrictViewModel> districts = modelCenter.DistrictsManager.Districts;
			// Each entry flattens one area to a string so before and after compare with Equal; the
			// order matches the toggles array.
			return new[] {
				player.CharacterId + player.Name + string.Join(",", player.Bonuses.Select(bonus => bonus.Id)),
				string.Join(",", player.Issues.Select(issue => issue.Name)),
				modelCenter.DistrictsManager.SelectedDistrictSet,
				player.StartingDistrict,
				string.Join(",", districts.SelectMany(district => district.Concerns).Select(concern => concern.Value)),
				string.Join(",", districts.Select(district => district.Population)),
				string.Join(",", districts.SelectMany(district => district.Patrons).SelectMany(patron => patron.Relationships).Select(relationship => relationship.Value)),
				string.Join(",", player.StaffList.Select(staff => staff.Type)),
			};
		}

		[Fact]
		public void BackFromCandidateSelectionReturnsToTheTitle()
		{
			TypedInput input = new TypedInput();
			NewGame(input);
			// During setup the mock game scene is unloaded and the title's button is gone.
			Assert.False(SceneManager.IsLoaded(TitleScreenView.MOCK_GAME_SCENE));
			Assert.DoesNotContain("[NewGame] New Game", input.Run("look"));

			// CandidateBack returns to the title and loads the mock scene again, and a new game
			// can start from there.
			input.Run("click CandidateBack");
			input.Run("wait 3");

			string title = input.Run("look");
			Assert.Contains("[NewGame] New Game", title);
			Assert.DoesNotContain("[CandidateNext]", title);
			Assert.True(SceneManager.IsLoaded(TitleScreenView.MOCK_GAME_SCENE));
			input.Run("click NewGame");
			input.Run("wait 3");
			string look = input.Run("look");
			Assert.DoesNotContain("[NewGame] New Game", look);
			Assert.Contains("[CandidateNext] Next", look);
		}
	}
}
