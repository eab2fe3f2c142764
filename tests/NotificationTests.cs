/*
 * Drives a quick game through typed UI commands and checks what the notification center records
 * and shows: the opponent's staff actions, a district won or lost, funds run dry, a revealed
 * scandal, a lead taken, and patrons turning. Each test stages exact model values first, then
 * makes one change so that a threshold is crossed at a known number. The helpers resolve
 * controllers from GameManager.Container on every call, so they act on whichever game is current.
 * Notifications are read from the NotificationCenterViewModel or by counting their opener objects
 * in the scene.
 */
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
		/// <summary>
		/// Reuses StaffActionTests.Label, so text checks here read labels the same way the staff
		/// action tests do.
		/// </summary>
		private static string Label(string name)
		{
			return StaffActionTests.Label(name);
		}

		private static NotificationCenterViewModel Center()
		{
			// Resolved on each call rather than cached, so it always reads the notification center
			// of the game the test last built.
			return GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter;
		}

		private static void Increase(ReputationViewModel reputation, int voters)
		{
			// The tests set Value directly to stage a case. They then use this controller call for
			// the change whose crossing should be reported.
			GameManager.Container.Resolve<ReputationController>().Increase(reputation, voters);
		}

		[Fact]
		public void ThePlayersTurnStartsWithWhatEachOpposingStaffMemberDidOrNothing()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = modelCenter.CandidatesManager.Candidate2;
			// With TerrorCount 1, this opposing staff member is scared on the opponent's turn, so
			// its entry must read "Nothing in" its district.
			StaffViewModel scared = opponent.StaffList[1];
			scared.TerrorCount = 1;
			// Before any turn has ended there is no opponent report to open.
			Assert.Null(GameObject.Find("EnemyActionNotificationOpener"));

			input.Run("click EndTurn");
			input.Run("wait 10");
			input.Run("click EnemyActionNotificationOpener");

			// Keeps only the bracketed action entry lines of the "look" output, such as
			// "[TextActionEntry] Name: Nothing in District".
			string[] entries = input.Run("look").Split('\n').Where(line => line.StartsWith("[") && line.Contains("ActionEntry]")).ToArray();
			// Together with the loop below, this means there is exactly one entry for each
			// opposing staff member, even one that did nothing.
			Assert.Equal(opponent.StaffList.Count, entries.Length);
			Assert.Contains("[TextActionEntry] " + scared.Name + ": Nothing in " + scared.CurrentDistrict.GetDistrictViewModel().LocalizedName, entries);
			foreach (StaffViewModel staff in opponent.StaffList) {
				Assert.Single(entries, entry => entry.Contains("] " + staff.Name + ": "));
			}
			// Closing the report is not enough. The opener must also be dismissed before it leaves
			// the scene and the list empties.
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
			// Integer division puts the player one voter short of half; for a population of 10000
			// that is 4999. The campaign then carries the district over half, and the opponent's 0
			// shows as "against 0".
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
			// With only 10 available, raising funds drains the district to 0, which is what brings
			// the depletion notice.
			funds.Available = 10;
			input.Run("toggle Action5 on");
			input.Run("click RaiseFundsGo");
			Assert.Equal(0, funds.Available);
			input.Run("click FundsDepletedNotificationOpener");
			Assert.Equal("The donors of " + second.CurrentDistrict.GetDistrictViewModel().LocalizedName + " have given all they had.", Label("FundsDepletedNotificationText"));

			ScandalViewModel scandal = district.FindScandal(player.Identifier);
			// Thirty unchecked scandals are processed directly through ScandalController. The
			// newest penalty then holds the figures for the message.
			scandal.UncheckedCount = 30;
			GameManager.Container.Resolve<ScandalController>().ProcessUnchecked(scandal);
			PenaltyViewModel penalty = district.Penalties.Last();
			input.Run("click ScandalNotificationOpener");
			// The "of {3} voters" figure is the reputation before the loss, rebuilt as the current
			// value plus the amount deducted.
			Assert.Equal(string.Format("A scandal of {0} comes out in {1}: {2} of {3} voters lost, {4} relationship with each patron, scandal level {5}.", player.Name, district.LocalizedName,
				penalty.ReputationDeducted, reputation.Value + penalty.ReputationDeducted, penalty.RelationshipDeducted, scandal.DisplayCount), Label("ScandalNotificationText"));
			input.Run("click ScandalNotificationOpenerDismiss");
			Assert.Empty(Center().Scandals);
		}

		private static int Shown(string opener)
		{
			// Counts every active object carrying the opener's name, so two pending notifications
			// of one kind count as 2. The final assert compares this count with the list length.
			return Engine.Objects.Count(gameObject => gameObject.name == opener && gameObject.activeInHierarchy);
		}

		[Fact]
		public void NotificationsOfTheOpponentsTurnWaitForThePlayersAndTheDaysOwnGoWithTheDay()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			DistrictViewModel district = modelCenter.DistrictsManager.CurrentMapDistricts[0];
			ReputationViewModel player = district.FindReputation(candidates.Candidate1.Identifier);
			ReputationViewModel opponent = district.FindReputation(candidates.Candidate2.Identifier);
			player.Value = 0;
			opponent.Value = 0;
			// From a 0 to 0 tie, one voter gives the player the lead and shows one opener at once.
			Increase(player, 1);
			Assert.Equal(1, Shown("LeadingNotificationOpener"));
			int shownOnOpponentsTurn = 0;
			// On the opponent's turn its reputation rises from 0 to 2, overtaking the player's 1.
			// The count taken there stays 1, because the opponent's notification is not shown
			// until the player's turn.
			GameSignals.CANDIDATE_2_TURN.AddListener(parameters => {
				Increase(opponent, 2);
				shownOnOpponentsTurn = Shown("LeadingNotificationOpener");
			});

			input.Run("click EndTurn");
			input.Run("wait 10");

			Assert.Equal(1, shownOnOpponentsTurn);
			// The player's own lead notice from its day is gone, while the opponent's is kept with
			// PreviousReputation 0, its own value before the rise.
			Assert.DoesNotContain(Center().LeadingNotifs, notification => notification.CandidateId == candidates.Candidate1.Identifier && notification.DistrictId == district.Identifier);
			Assert.Single(Center().LeadingNotifs, notification => notification.CandidateId == candidates.Candidate2.Identifier && notification.DistrictId == district.Identifier && notification.PreviousReputation == 0);
			// Every lead notification still listed has its own opener on screen.
			Assert.Equal(Center().LeadingNotifs.Count, Shown("LeadingNotificationOpener"));
		}

		[Fact]
		public void TheLeadTheStrongholdAndEveryVoterAreToldOfOnlyWhenCrossed()
		{
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(new TypedInput());
			CandidatesManagerViewModel candidates = modelCenter.CandidatesManager;
			DistrictViewModel district = modelCenter.DistrictsManager.CurrentMapDistricts[0];
			ReputationViewModel player = district.FindReputation(candidates.Candidate1.Identifier);
			ReputationViewModel opponent = district.FindReputation(candidates.Candidate2.Identifier);
			district.Population = 1000;
			player.Value = 100;
			opponent.Value = 101;
			// From 100 against 101, the first voter only ties at 101, which is not reported. The
			// second gives 102, and the notice keeps the previous 101.
			Increase(player, 1);
			Assert.Empty(Center().LeadingNotifs);
			Increase(player, 1);
			Assert.Equal(101, Assert.Single(Center().LeadingNotifs).PreviousReputation);

			// With a population of 1000 the mark is 500: 499 is quiet, 500 is reported as won, and
			// falling back to 499 is reported as lost.
			player.Value = 498;
			Increase(player, 1);
			Assert.Empty(Center().DistrictAcquisitions);
			Increase(player, 1);
			Increase(player, -1);
			Assert.Equal(new[] { (true, 500), (false, 499) }, Center().DistrictAcquisitions.Select(notification => (notification.Won, notification.CandidateReputation)));
			Assert.All(Center().DistrictAcquisitions, notification => Assert.False(notification.FullyOwnedChanged));

			// The list is cleared so the next check sees only the fully owned case. At 998 the
			// player is already past half, so reaching 999 reports nothing.
			Center().DistrictAcquisitions.Clear();
			opponent.Value = 0;
			player.Value = 998;
			Increase(player, 1);
			Assert.Empty(Center().DistrictAcquisitions);
			// Reaching 1000 of 1000 voters is reported as a win with FullyOwnedChanged set.
			Increase(player, 1);
			DistrictAcquisitionNotificationViewModel fullyOwned = Assert.Single(Center().DistrictAcquisitions);
			Assert.True(fullyOwned.Won && fullyOwned.FullyOwnedChanged);
		}

		[Fact]
		public void APatronTurningForOrAgainstACandidateMakesItPopularInfluentialCapturedOrCostsItsSupport()
		{
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(new TypedInput());
			string player = modelCenter.CandidatesManager.Candidate1.Identifier;
			string opponent = modelCenter.CandidatesManager.Candidate2.Identifier;
			DistrictViewModel district = modelCenter.DistrictsManager.CurrentMapDistricts[0];
			PatronController patrons = GameManager.Container.Resolve<PatronController>();
			// Each patron starts at 59 for the player and 41 for the opponent, just short of the
			// marks this test crosses.
			foreach (PatronViewModel patron in district.Patrons) {
				patron.FindRelationship(player).Value = 59;
				patron.FindRelationship(opponent).Value = 41;
			}
			PatronViewModel popularity = district.FindPatronByType(PatronType.Popularity);
			PatronViewModel influence = district.FindPatronByType(PatronType.Influence);
			PatronViewModel funds = district.FindPatronByType(PatronType.Funds);

			// The first step reports only that the opponent lost this patron's support, with its
			// previous 41. The player's popular notice comes on the second step, with a previous
			// 60.
			patrons.UpdateRelationship(popularity, new UpdateRelationshipParams(player, 1));
			Assert.Empty(Center().PopularNotifs);
			LostSupportNotificationViewModel lost = Assert.Single(Center().LostSupportNotifs);
			Assert.Equal((opponent, popularity.Identifier, 41), (lost.CandidateId, lost.Relationships.Single().PatronIdentifier, lost.Relationships.Single().PreviousInfluence));
			patrons.UpdateRelationship(popularity, new UpdateRelationshipParams(player, 1));
			PopularRelationshipNotificationViewModel popular = Assert.Single(Assert.Single(Center().PopularNotifs).Relationships);
			Assert.Equal((popularity.Identifier, 60), (popular.PatronIdentifier, popular.PreviousInfluence));
			Assert.Single(Center().LostSupportNotifs);

			// Turning the influence patron reports the player as influential. Capture waits until
			// the funds patron turns too.
			patrons.UpdateRelationship(influence, new UpdateRelationshipParams(player, 2));
			Assert.Equal(player, Assert.Single(Center().InfluentialNotifs).CandidateId);
			Assert.Empty(Center().CapturedNotifs);
			patrons.UpdateRelationship(funds, new UpdateRelationshipParams(player, 2));
			// The capture notice lists all of the district's patrons. By now each of the three
			// turns has also cost the opponent one patron's support.
			Assert.Equal(district.Patrons.Count, Assert.Single(Center().CapturedNotifs).Relationships.Count);
			Assert.Equal(3, Center().LostSupportNotifs.Count);
		}
	}
}
