/*
 * Holds the QuickPlay helper that the other test classes use to start a game. It builds the main
 * scene, runs an optional hook, clicks QuickPlay, waits, and returns the ModelCenter held by the
 * title screen view. The test here checks the shape of a new game, then starts a second one
 * through REQUEST_QUICK_PLAY and checks that it replaces the first rather than adding to it.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Query;
using Example;
using Game;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class QuickPlayTests
	{
		/// <summary>
		/// The listen hook runs after Build and before the click, so listeners registered in it
		/// hear every setup signal of the game.
		/// </summary>
		internal static ModelCenterViewModel QuickPlay(TypedInput input, System.Action listen = null)
		{
			MainScene.Build();
			if (listen != null) {
				listen();
			}
			input.Run("click QuickPlay");
			input.Run("wait 10");
			return GameObject.Find("TitleScreen").GetComponent<TitleScreenView>().ModelCenter;
		}

		[Fact]
		public void QuickPlaySetsUpAWholeGameAndASecondOneStartsAfresh()
		{
			int finished = 0;
			ModelCenterViewModel modelCenter = QuickPlay(new TypedInput(), () => GameSignals.GAME_SETUP_FINISHED.AddListener(parameters => finished++));
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			DistrictsManagerViewModel districts = modelCenter.DistrictsManager;

			Assert.Equal(1, finished);
			Assert.True(QuerySystem.Query<bool>("IsGameSetupFinished"));
			Assert.Same(candidates.Candidate1, candidates.CurrentCandidate);
			// Five districts are on the map. Each has both candidates' reputations in order, two
			// funds with money, two finalized scandals, and three patrons that each relate to both
			// candidates.
			Assert.Equal(5, districts.CurrentMapDistricts.Count);
			Assert.All(districts.CurrentMapDistricts, district => {
				Assert.Equal(districts.SelectedDistrictSet, district.DistrictSet);
				Assert.True(district.Population > 0);
				Assert.NotEmpty(district.Concerns);
				Assert.Equal(new[] { "Candidate1", "Candidate2" }, district.ReputationCollection.Select(reputation => reputation.CandidateId));
				Assert.Equal(2, district.Funds.Count(funds => funds.Available > 0));
				Assert.Equal(2, district.Scandals.Count(scandal => scandal.SetupFinalized));
				Assert.Equal(3, district.Patrons.Count(patron => patron.Relationships.Count == 2));
			});
			foreach (CandidateViewModel candidate in candidates.Candidates) {
				Assert.True(candidate.Money > 0);
				Assert.Equal(2, candidate.Issues.Count);
				Assert.NotEmpty(candidate.Bonuses);
				Assert.Equal(3, candidate.StaffList.Count);
				Assert.All(candidate.StaffList, staff => Assert.Equal(candidate.StartingDistrict, staff.CurrentDistrict));
				Assert.Contains(districts.CurrentMapDistricts, district => district.Identifier == candidate.StartingDistrict);
			}
			Assert.NotEqual(candidates.Candidate1.StartingDistrict, candidates.Candidate2.StartingDistrict);
			Assert.NotEmpty(SceneObjectsNamed(candidates.Candidate1.StartingDistrict));

			CandidateViewModel firstCandidate = candidates.Candidate1;
			// The second game is started by signal, without the title screen button.
			GameSignals.REQUEST_QUICK_PLAY.Dispatch();
			Engine.RunFor(10);

			// The counts stay at 2 candidates, 10 districts and 3 bonuses, and there is one island
			// for the starting district, so the restart does not pile a second set on the first.
			Assert.Equal(2, finished);
			Assert.NotSame(firstCandidate, candidates.Candidate1);
			Assert.Equal(2, candidates.Candidates.Count);
			Assert.Equal(10, districts.Districts.Count);
			Assert.Equal(3, candidates.Candidate1.Bonuses.Count);
			Assert.Single(SceneObjectsNamed(candidates.Candidate1.StartingDistrict));
		}

		private static IEnumerable<GameObject> SceneObjectsNamed(string name)
		{
			// Only objects with a DistrictIslandView count, so other objects sharing a district's
			// name are ignored.
			return Engine.Objects.Where(gameObject => gameObject.name == name && gameObject.GetComponent<DistrictIslandView>() != null);
		}
	}
}
