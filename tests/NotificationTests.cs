using System.Linq;
using Common.Signal;
using Example;
using Game;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class NotificationTests
	{
		private static string Label(string name)
		{
			return StaffActionTests.Label(name);
		}

		private static NotificationCenterViewModel Center()
		{
			return GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter;
		}

		private static void Increase(ReputationViewModel reputation, int voters)
		{
			GameManager.Container.Resolve<ReputationController>().Increase(reputation, voters);
		}

		[Fact]
		public void ThePlayersTurnStartsWithWhatEachOpposingStaffMemberDidOrNothing()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = modelCenter.CandidatesManager.Candidate2;
			StaffViewModel scared = opponent.StaffList[1];
			scared.TerrorCount = 1;
			Assert.Null(GameObject.Find("EnemyActionNotificationOpener"));

			input.Run("click EndTurn");
			input.Run("wait 10");
			input.Run("click EnemyActionNotificationOpener");

			string[] entries = input.Run("look").Split('\n').Where(line => line.StartsWith("[") && line.Contains("ActionEntry]")).ToArray();
			Assert.Equal(opponent.StaffList.Count, entries.Length);
			Assert.Contains("[TextActionEntry] " + scared.Name + ": Nothing in " + scared.CurrentDistrict.GetDistrictViewModel().LocalizedName, entries);
			foreach (StaffViewModel staff in opponent.StaffList) {
				Assert.Single(entries, entry => entry.Contains("] " + staff.Name + ": "));
			}
			input.Run("click CloseEnemyActionNotification");
			input.Run("click EnemyActionNotificationOpenerDismiss");
			Assert.Null(GameObject.Find("EnemyActionNotificationOpener"));
			Assert.Empty(Center().EnemyActionNotifs);
		}

		[Fact]
		public void ADistrictTakenFundsRunDryAndAScandalRevealedEachBringTheirNotificationWithTheFigures()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = StaffActionTests.Commanded(input, out modelCenter);
			CandidateViewModel player = staff.ParentCandidate;
			DistrictViewModel district = StaffActionTests.DistrictOf(modelCenter, staff);
			ReputationViewModel reputation = district.FindReputation(player.Identifier);
			ReputationViewModel opponent = district.FindReputation(player.Opponent.Identifier);
			reputation.Value = district.Population / 2 - 1;
			opponent.Value = 0;
			input.Run("toggle Action3 on");
			input.Run("slide CampaignBudget 5000");
			input.Run("click CampaignGo");
			input.Run("click DistrictAcquisitionNotificationOpener");
			Assert.Equal(string.Format("{0} is {1}'s stronghold: {2} voters against {3}.", district.LocalizedName, player.Name, reputation.Value, opponent.Value),
				Label("DistrictAcquisitionNotificationText"));

			StaffViewModel second = player.StaffList[1];
			input.Run("click " + second.Name);
			input.Run("click Command");
			FundsViewModel funds = StaffActionTests.DistrictOf(modelCenter, second).FindFunds(player.Identifier);
			funds.Available = 10;
			input.Run("toggle Action5 on");
			input.Run("click RaiseFundsGo");
			Assert.Equal(0, funds.Available);
			input.Run("click FundsDepletedNotificationOpener");
			Assert.Equal("The donors of " + second.CurrentDistrict.GetDistrictViewModel().LocalizedName + " have given all they had.", Label("FundsDepletedNotificationText"));

			ScandalViewModel scandal = district.FindScandal(player.Identifier);
			scandal.UncheckedCount = 30;
			GameManager.Container.Resolve<ScandalController>().ProcessUnchecked(scandal);
			PenaltyViewModel penalty = district.Penalties.Last();
			input.Run("click ScandalNotificationOpener");
			Assert.Equal(string.Format("A scandal of {0} comes out in {1}: {2} of {3} voters lost, {4} relationship with each patron, scandal level {5}.", player.Name, district.LocalizedName,
				penalty.ReputationDeducted, reputation.Value + penalty.ReputationDeducted, penalty.RelationshipDeducted, scandal.DisplayCount), Label("ScandalNotificationText"));
			input.Run("click ScandalNotificationOpenerDismiss");
			Assert.Empty(Center().Scandals);
		}
	}
}
