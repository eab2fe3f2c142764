/*
 * Plays a quick-play campaign through UI input: counts the days down to election day, checks the
 * labels, the salary deductions, the turn order and the end-of-week and election signals, and
 * checks the actions listed for a selected Politico and the command-cost overlay. Label reads a
 * named UI Text and throws if that object does not exist.
 */
using System.Collections.Generic;
using System.Linq;
using Example;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class CampaignTests
	{
		private static string Label(string name)
		{
			return GameObject.Find(name).GetComponent<Text>().text;
		}

		[Fact]
		public void EndingTurnsRunsTheDaysDownToElectionDay()
		{
			List<string> heard = new List<string>();
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			// The listeners are added after QuickPlay, so they hear only signals from the turns
			// ended below.
			GameSignals.END_OF_WEEK.AddListener(parameters => heard.Add("week"));
			GameSignals.ELECTION_DAY.AddListener(parameters => heard.Add("election"));
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			CampaignManagerViewModel campaign = modelCenter.CandidatesManager.CampaignManager;
			int money = player.Money;
			// The player's money must fall by exactly the day's total salaries after one turn.
			int salaries = player.StaffList.Sum(staff => staff.DailySalary);

			Assert.Equal("Day 1", Label("Day"));
			Assert.IsType<DayToDay>(campaign.CampaignState.Value);
			input.Run("click EndTurn");
			input.Run("wait 10");

			Assert.Equal("Day 2", Label("Day"));
			Assert.Equal("Days left: 13", Label("DayCount"));
			Assert.Equal(money - salaries, player.Money);
			Assert.Same(player, modelCenter.CandidatesManager.CurrentCandidate);
			// Twelve more turns, bringing the total to thirteen, end on the last day, with one
			// week having passed.
			for (int day = 2; day < 14; ++day) {
				input.Run("click EndTurn");
				input.Run("wait 10");
			}
			Assert.Equal(new[] { "week" }, heard);
			Assert.IsType<LastDay>(campaign.CampaignState.Value);
			// The fourteenth turn starts election day, which brings a second end-of-week signal
			// before the election signal.
			input.Run("click EndTurn");
			input.Run("wait 10");

			Assert.IsType<ElectionDay>(campaign.CampaignState.Value);
			Assert.Equal(new[] { "week", "week", "election" }, heard);
			// Once it is election day, the EndTurn button has been removed.
			Assert.Null(GameObject.Find("EndTurn"));
		}

		[Fact]
		public void SelectingStaffListsItsActionsAndTheOverlayShowsLogistics()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			StaffViewModel politico = player.StaffList.Single(staff => staff.Type == StaffType.Politico);

			input.Run("click " + politico.Name);
			string look = input.Run("look");
			Assert.Contains("[SelectedStaff] " + politico.Name, look);
			// Reads every "[Action…]" line from look, keeps the text after the first space, and
			// expects the six common actions in this order, then the candidate's unique action.
			Assert.Equal(new[] { "Move", "Rally", "Campaign", "Gift", "RaiseFunds", "Bribe", player.UniqueAction }, look.Split('\n').Where(line => line.StartsWith("[Action")).Select(line => line.Substring(line.IndexOf(' ') + 1)));

			DistrictViewModel district = modelCenter.DistrictsManager.CurrentMapDistricts[0];
			RelationshipViewModel influence = district.FindPatronByType(PatronType.Influence).FindRelationship(player.Identifier);
			string label = district.Identifier + ".CommandRequirementView";
			// At influence 95 the overlay shows a cost of -2 command points; at 5 it shows +2.
			influence.Value = 95;
			input.Run("toggle CommandRequirements on");
			Assert.Contains(": -2 <a name=\"CommandPointsCost\">", Label(label));
			input.Run("toggle CommandRequirements off");
			// Turning the overlay off removes the district's requirement view altogether, rather
			// than hiding it.
			Assert.Null(GameObject.Find(label));
			influence.Value = 5;
			input.Run("toggle CommandRequirements on");
			Assert.Contains(": +2 <a name=\"CommandPointsCost\">", Label(label));
		}
	}
}
