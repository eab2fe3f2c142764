/*
 * Checks the rules applied when a quick-play turn ends: command points from bonuses and district
 * penalties, the opponent's staff being out of the player's reach, daily salaries under salary
 * bonuses, and music signals on corruption changes. Bonus builds a CandidateBonusViewModel from a
 * type and one parameter using controllers resolved from GameManager.Container. Each test ends the
 * turn with "click EndTurn" and then "wait 10" before reading results.
 */
using System.Collections.Generic;
using System.Linq;
using Example;
using Game;
using Xunit;

namespace Tests
{
	public class TurnRulesTests
	{
		private static CandidateBonusViewModel Bonus(string type, string key, string value)
		{
			CandidateBonusData data = new CandidateBonusData(type, type);
			data.AddParameter(new ParameterData(key, value));
			return new CandidateBonusCreator(GameManager.Container.Resolve<CandidateBonusController>(), GameManager.Container.Resolve<ParameterController>()).Create(data);
		}

		[Fact]
		public void EachTurnAssignsBaseCommandPointsWithBonusesLessPenalties()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			Assert.Equal(player.CommandPoints.ToString(), StaffActionTests.Label("CommandPoints"));
			// The bonuses are cleared so that only the ones added here count.
			player.Bonuses.Clear();
			player.Bonuses.Add(Bonus("AddCommandPoints", "Amount", "2"));
			PenaltyViewModel penalty = (PenaltyViewModel)GameManager.Container.Resolve<PenaltyController>().Create();
			penalty.CandidateId = player.Identifier;
			penalty.CommandPenalty = 3;
			modelCenter.DistrictsManager.CurrentMapDistricts[0].Penalties.Add(penalty);

			input.Run("click EndTurn");
			input.Run("wait 10");
			// A base of 5, plus the bonus of 2, minus the penalty of 3, gives 4.
			Assert.Equal(5 + 2 - 3, player.CommandPoints);

			StaffViewModel staff = player.StaffList[1];
			int cost = CandidateController.ResolveCommandCost(staff);
			input.Run("click " + staff.Name);
			input.Run("click Command");
			// The second Command click is not charged: points fall by one cost only, and
			// actionCount stays at maxActionCount.
			input.Run("click Command");
			Assert.Equal(4 - cost, player.CommandPoints);
			Assert.Equal(staff.maxActionCount, staff.actionCount);
		}

		[Fact]
		public void ThePlayersTurnBeginsWithNoneOfTheOpponentsStaffSelectedOrAtItsCommand()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = modelCenter.CandidatesManager.Candidate2;
			input.Run("click EndTurn");
			input.Run("wait 10");
			// The player's turn starts with no staff selected.
			Assert.Null(StaffActionTests.Label("SelectedStaff"));

			StaffViewModel staff = opponent.StaffList[0];
			string district = staff.CurrentDistrict;
			int points = opponent.CommandPoints;
			input.Run("click " + staff.Name);
			input.Run("click Command");
			// Commanding an opponent's staff member neither moves it nor spends the opponent's
			// points.
			input.Run("click " + CoreUtils.GetDistrictViewModel(district).Neighbors[0]);
			Assert.Equal(district, staff.CurrentDistrict);
			Assert.Equal(points, opponent.CommandPoints);
		}

		[Fact]
		public void SalariesFollowBonusesAndGoUnpaidWhenMoneyRunsOut()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			player.Bonuses.Clear();
			player.Bonuses.Add(Bonus("SalaryModifier", "Amount", "100"));
			player.Bonuses.Add(Bonus("StaffSalaryModifier", "BonusRate", "-0.5"));
			// Politico staff are left out of the salary checks.
			StaffViewModel[] hired = player.StaffList.Where(staff => staff.Type != StaffType.Politico).ToArray();

			// The flat 100 is added before the -0.5 rate halves the sum, with integer division: a
			// salary of 300 gives (300 + 100) / 2 = 200.
			Assert.All(hired, staff => Assert.Equal((staff.Salary + 100) / 2, staff.DailySalary));
			// Money covers exactly the daily salaries listed before hired[1], so paying in list
			// order runs out at hired[1].
			player.Money = player.StaffList.TakeWhile(staff => staff != hired[1]).Sum(staff => staff.DailySalary);
			input.Run("click EndTurn");
			input.Run("wait 10");

			Assert.Equal(0, player.Money);
			Assert.True(hired[0].SalaryPaid);
			Assert.False(hired[1].SalaryPaid);
		}

		[Fact]
		public void CorruptionBandsChangeTheMusicOnlyWhenCrossed()
		{
			List<string> heard = new List<string>();
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			GameSignals.CHANGE_MUSIC_PRAGMATIC.AddListener(parameters => heard.Add("pragmatic"));
			GameSignals.CHANGE_MUSIC_CORRUPT.AddListener(parameters => heard.Add("corrupt"));
			GameSignals.CHANGE_MUSIC_CLEAN.AddListener(parameters => heard.Add("clean"));
			GameSignals.CORRUPTION_CHANGED.AddListener(parameters => heard.Add(parameters.GetParameter("Value").ToString()));

			// The value signal fires every turn, the repeated 7 included, and comes before any
			// music signal. Music changes only at 7, 14 and the return to 0.
			foreach (int points in new[] { 6, 7, 7, 14, 0 }) {
				modelCenter.CandidatesManager.Candidate1.CorruptionPoints = points;
				input.Run("click EndTurn");
				input.Run("wait 10");
			}
			Assert.Equal(new[] { "6", "7", "pragmatic", "7", "14", "corrupt", "0", "clean" }, heard);
		}
	}
}
