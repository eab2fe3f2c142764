/*
 * Tests each staff member's special action, opened with the Action7 toggle, and staff replacement,
 * all through typed UI commands. Special starts a quick game and gives the player 20 command
 * points. It hires the second staff member as the given type, runs an optional prepare step, then
 * selects and commands that member. Tests read label text, button state and model values. Toggling
 * Action7 off and on, or dispatching OPEN_ACTIONS_PANEL_NO_PARAMETERS, reopens the panel so it
 * re-evaluates changed values.
 */
using System.Linq;
using Example;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.StaffActionTests;

namespace Tests
{
	public class SpecialActionTests
	{
		// A new game whose player, with points enough for all its staff, has commanded its second staff member as one of the type, and opened its special action.
		private static StaffViewModel Special(TypedInput input, StaffType type, out ModelCenterViewModel modelCenter, System.Action<StaffViewModel> prepare = null)
		{
			modelCenter = QuickPlayTests.QuickPlay(input);
			modelCenter.CandidatesManager.Candidate1.CommandPoints = 20;
			StaffViewModel staff = modelCenter.CandidatesManager.Candidate1.StaffList[1];
			Hire(staff, type);
			// Runs before the staff member is selected, so the panel opens on the staged positions
			// and values.
			prepare?.Invoke(staff);
			input.Run("click " + staff.Name);
			input.Run("click Command");
			input.Run("toggle Action7 on");
			return staff;
		}

		private static bool Interactable(string name)
		{
			// Reports whether the named object's Button can currently be clicked.
			return GameObject.Find(name).GetComponent<Button>().interactable;
		}

		// Ends the turn and lets the next one begin.
		private static void EndTurn(TypedInput input)
		{
			input.Run("click EndTurn");
			input.Run("wait 10");
		}

		[Fact]
		public void AThreatKeepsTheTargetFromMovingOrActingForTheTurnsBought()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel target = null;
			StaffViewModel thug = Special(input, StaffType.Thug, out modelCenter, staff => {
				target = staff.ParentCandidate.Opponent.StaffList[1];
				// The target is moved into the thug's district, which a threat needs.
				target.CurrentDistrict = staff.CurrentDistrict;
			});
			CandidateViewModel player = thug.ParentCandidate;
			int money = player.Money;
			// After one More click the budget's first word reads "3,000". Fewer returns to the
			// cheaper threat that is bought.
			input.Run("click MoreThreatenTurns");
			Assert.Equal("3,000", Label("ThreatenBudget").Split(' ')[0]);
			input.Run("click FewerThreatenTurns");
			Assert.Equal(target.Name, Label("ThreatenTarget1"));
			input.Run("click ThreatenGo");

			Assert.Equal(money - TerrorizeController.ResolveBudget(null, 1), player.Money);
			Assert.EndsWith("scared stiff", Label(target.Name));
			Assert.Equal(LocalizationCenter.GetTranslation("ThreatenText/ThreatenText0") + " " + LocalizationCenter.GetTranslation("ScaredStiff"), Label("StaffStatusLabel"));
			EndTurn(input);
			// Moves and actions are reset to 1, so only the scare can be what stops the target.
			target.moveCount = target.actionCount = 1;
			Assert.False(target.CanMove() || target.CanExecuteActions());
			EndTurn(input);
			// After two more turns the threat has run out and the target can act again.
			EndTurn(input);
			target.moveCount = target.actionCount = 1;
			Assert.True(target.CanMove() && target.CanExecuteActions());
			// A threat counts as one scandalous action for the candidate.
			Assert.Equal(1, player.ScandalousActionCount);
		}

		[Fact]
		public void AThreatNeedsAnOpposingStaffMemberThereAndItsPrice()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel thug = Special(input, StaffType.Thug, out modelCenter);
			// No opposing staff member is in the district yet, so the threat cannot be bought.
			Assert.False(Interactable("ThreatenGo"));
			thug.ParentCandidate.Opponent.StaffList[1].CurrentDistrict = thug.CurrentDistrict;
			// The money is set one short of a one-turn threat.
			thug.ParentCandidate.Money = TerrorizeController.ResolveBudget(null, 1) - 1;
			input.Run("toggle Action7 off");
			input.Run("toggle Action7 on");
			Assert.False(Interactable("ThreatenGo"));
			thug.ParentCandidate.Money += 1;
			input.Run("toggle Action7 off");
			input.Run("toggle Action7 on");
			Assert.True(Interactable("ThreatenGo"));
			// A longer threat costs more than the money exactly covers, so the button is disabled
			// again.
			input.Run("click MoreThreatenTurns");
			Assert.False(Interactable("ThreatenGo"));
		}

		[Fact]
		public void AnExpelledStaffMemberIsSentHomeOrOutToANeighbourFromItsOwnHome()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			// Setting the unique action to Expel makes Action7 of the candidate's politico an
			// expulsion.
			player.UniqueAction = "Expel";
			player.CommandPoints = 20;
			StaffViewModel politico = player.StaffList.Single(staff => staff.Type == StaffType.Politico);
			// The first of the opponent's staff is the first to be chosen where all are.
			StaffViewModel target = player.Opponent.StaffList[0];
			target.CurrentDistrict = politico.CurrentDistrict;
			int money = player.Money;
			input.Run("click " + politico.Name);
			input.Run("click Command");
			input.Run("toggle Action7 on");
			Assert.Equal("2,000", Label("ExpelBudget"));
			input.Run("click ExpelGo");
			// The first expulsion sends the target to its candidate's starting district and costs
			// 2000.
			Assert.Equal(player.Opponent.StartingDistrict, target.CurrentDistrict);
			Assert.Equal(money - 2000, player.Money);

			DistrictViewModel home = DistrictOf(modelCenter, target);
			// The politico follows the target to its home and gets an action back. Expelled from
			// its own home, the target goes to the first neighbour.
			politico.CurrentDistrict = home.Identifier;
			politico.actionCount = 1;
			GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
			input.Run("toggle Action7 on");
			input.Run("click ExpelGo");
			Assert.Equal(home.Neighbors[0], target.CurrentDistrict);
		}

		[Fact]
		public void FabricatingMakesUpHiddenScandalsOnTheOpponentAndCorruptsTheCandidate()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel agent = Special(input, StaffType.Agent, out modelCenter);
			CandidateViewModel player = agent.ParentCandidate;
			DistrictViewModel district = DistrictOf(modelCenter, agent);
			int money = player.Money;
			// A budget of 1900 is too low to fabricate anything; 4000 buys 2 scandals.
			input.Run("slide FabricateBudget 1900");
			Assert.False(Interactable("FabricateGo"));
			input.Run("slide FabricateBudget 4000");
			Assert.Equal("2", Label("FabricateScandals"));
			input.Run("click FabricateGo");

			ScandalViewModel scandal = district.FindScandal(player.Opponent.Identifier);
			// The scandals are made up as unchecked, so none is shown yet, and the label reads "0
			// +?".
			Assert.Equal(2, scandal.UncheckedCount);
			Assert.Equal(0, scandal.DisplayCount);
			Assert.Equal(money - 4000, player.Money);
			Assert.Equal(1, player.CorruptionPoints);
			Assert.True(CandidateController.CandidateCorruptionValue(player.CorruptionPoints) > 0);
			Assert.EndsWith("scandals: 0 +?", Label(district.Identifier + "Scandals2"));
		}

		[Fact]
		public void AReportIsPossibleOnlyOnHiddenOpponentScandalsAndCostsTheOpponentVoters()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel reporter = Special(input, StaffType.Reporter, out modelCenter);
			CandidateViewModel player = reporter.ParentCandidate;
			DistrictViewModel district = DistrictOf(modelCenter, reporter);
			// The opponent has no hidden scandals here yet, so no report is possible.
			Assert.False(Interactable("ReportGo"));

			ScandalViewModel scandal = district.FindScandal(player.Opponent.Identifier);
			scandal.UncheckedCount = 2;
			ReputationViewModel opponentReputation = district.FindReputation(player.Opponent.Identifier);
			opponentReputation.Value = 200;
			// With 999 the report is still out of reach; at 1000 it opens, and it leaves the
			// player with 0.
			player.Money = 999;
			input.Run("toggle Action7 off");
			input.Run("toggle Action7 on");
			Assert.False(Interactable("ReportGo"));
			player.Money = 1000;
			input.Run("toggle Action7 off");
			input.Run("toggle Action7 on");
			Assert.Equal("-20", Label("ReportReputationChange"));
			input.Run("click ReportGo");

			int penalties = district.Penalties.Sum(penalty => penalty.ReputationDeducted);
			// The report costs the opponent 20 of its 200 voters, down to 180, and then whatever
			// penalties come from scandals it revealed.
			Assert.Equal(180 - penalties, opponentReputation.Value);
			Assert.Equal(0, scandal.UncheckedCount);
			// The opponent gets a penalty exactly when the report revealed at least one scandal.
			Assert.Equal(scandal.DisplayCount > 0, district.Penalties.Any(penalty => penalty.CandidateId == player.Opponent.Identifier));
			Assert.Equal(0, player.Money);
		}

		[Fact]
		public void SettlingPaysOffTheCandidatesRevealedScandalsAndEndsTheirPenalties()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			ScandalViewModel scandal = null;
			StaffViewModel lawyer = Special(input, StaffType.Lawyer, out modelCenter, staff => {
				staff.ParentCandidate.Money = 50000;
				// Gives the lawyer's candidate 50000 and processes 20 of its own unchecked
				// scandals, so some are revealed before the panel opens.
				scandal = CoreUtils.GetDistrictViewModel(staff.CurrentDistrict).FindScandal(staff.ParentCandidate.Identifier);
				scandal.UncheckedCount = 20;
				GameManager.Container.Resolve<ScandalController>().ProcessUnchecked(scandal);
			});
			CandidateViewModel player = lawyer.ParentCandidate;
			DistrictViewModel district = DistrictOf(modelCenter, lawyer);
			int revealed = scandal.DisplayCount;
			Assert.True(revealed > 0);
			Assert.Equal(revealed.ToString(), Label("SettleScandals"));
			int money = player.Money;
			input.Run("click SettleGo");

			Assert.Equal(0, scandal.DisplayCount);
			Assert.Empty(district.Penalties);
			Assert.Equal(money - SettleController.CalculateSettlePrice(revealed), player.Money);
			Assert.Equal(string.Format(LocalizationCenter.GetTranslation("SettleStatus"), revealed), Label("ScandalStatus"));
			// With its action back and the panel reopened, the lawyer can no longer settle,
			// because no revealed scandal is left.
			lawyer.actionCount = 1;
			GameSignals.OPEN_ACTIONS_PANEL_NO_PARAMETERS.Dispatch();
			input.Run("toggle Action7 on");
			Assert.False(Interactable("SettleGo"));
		}

		[Fact]
		public void AnInvestigationBringsTheOpponentsScandalsToLightWithTheirPenalties()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel politico = Special(input, StaffType.Politico, out modelCenter, staff => staff.ParentCandidate.UniqueAction = "Investigate");
			CandidateViewModel opponent = politico.ParentCandidate.Opponent;
			DistrictViewModel district = DistrictOf(modelCenter, politico);
			ScandalViewModel scandal = district.FindScandal(opponent.Identifier);
			scandal.UncheckedCount = 20;
			ReputationViewModel reputation = district.FindReputation(opponent.Identifier);
			reputation.Value = 300;
			int[] relationships = district.Patrons.Select(patron => patron.FindRelationship(opponent.Identifier).Value).ToArray();
			input.Run("click InvestigateGo");

			int revealed = scandal.DisplayCount;
			Assert.True(revealed > 0);
			Assert.Equal(LocalizationCenter.GetTranslation("InvestigateExposed"), Label("InvestigateResult"));
			PenaltyViewModel penalty = district.Penalties.Single();
			// The voter penalty is 300 * revealed / 10, capped at all 300; for 3 revealed scandals
			// that is 90.
			Assert.Equal(System.Math.Min(300, 300 * revealed / 10), penalty.ReputationDeducted);
			Assert.Equal(300 - penalty.ReputationDeducted, reputation.Value);
			// Each patron relationship drops by 5 per revealed scandal, but not below 0.
			Assert.Equal(relationships.Select(value => System.Math.Max(0, value - 5 * revealed)), district.Patrons.Select(patron => patron.FindRelationship(opponent.Identifier).Value));
			Assert.Equal(revealed, penalty.CommandPenalty);
			Assert.Equal(string.Format("{0} <quad class=\"commandpoints\">  {1} <quad class=\"reputation\"> {2} <quad class=\"patron\">",
				revealed.AsSignedText(), (-penalty.ReputationDeducted).AsSignedText(), (-penalty.RelationshipDeducted).AsSignedText()), Label("ScandalPenalties"));

			politico.ParentCandidate.CommandPoints = 0;
			EndTurn(input);
			// The opponent's points are read while the penalty holds. After it is dismissed and
			// two more turns pass, they are higher by the revealed count, unless the penalised
			// value was 0.
			int withPenalty = opponent.CommandPoints;
			ExecuteDismiss(penalty);
			EndTurn(input);
			EndTurn(input);
			Assert.Equal(System.Math.Max(0, opponent.CommandPoints - revealed), withPenalty);
		}

		/// <summary>
		/// Dismisses through PenaltyController, outside the UI.
		/// </summary>
		private static void ExecuteDismiss(PenaltyViewModel penalty)
		{
			GameManager.Container.Resolve<PenaltyController>().Dismiss(penalty);
		}

		[Fact]
		public void PeoplePowerSpendsCommandPointsForVotersWithinItsRange()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel activist = Special(input, StaffType.Activist, out modelCenter);
			CandidateViewModel player = activist.ParentCandidate;
			ReputationViewModel reputation = DistrictOf(modelCenter, activist).FindReputation(player.Identifier);
			int before = reputation.Value;
			int points = player.CommandPoints;
			// One More click commits 2 points, shown as a range of 20 to 60 voters.
			input.Run("click MorePeoplePowerPoints");
			Assert.Equal("2", Label("PeoplePowerPoints"));
			Assert.Equal("20 - 60", Label("PeoplePowerEffect"));
			input.Run("click PeoplePowerGo");

			Assert.Equal(points - 2, player.CommandPoints);
			Assert.InRange(reputation.Value - before, 20, 60);
			// The result label shows the actual gain with a plus sign.
			Assert.Equal("+" + (reputation.Value - before), Label("ReputationResultChange"));
		}

		[Fact]
		public void InspiringGivesTheCandidatesOtherStaffInTheDistrictAnAction()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel other = null;
			StaffViewModel preacher = Special(input, StaffType.Preacher, out modelCenter, staff => {
				// The third staff member is moved into the preacher's district, where it has no
				// action left.
				other = staff.ParentCandidate.StaffList[2];
				other.CurrentDistrict = staff.CurrentDistrict;
			});
			Assert.False(other.CanExecuteActions());
			int money = preacher.ParentCandidate.Money;
			input.Run("click InspireGo");

			// Inspiring gives the other staff member an action, uses the preacher's own, and costs
			// 1000.
			Assert.True(other.CanExecuteActions());
			Assert.False(preacher.CanExecuteActions());
			Assert.Equal(money - 1000, preacher.ParentCandidate.Money);
		}

		[Fact]
		public void AReplacedStaffMemberTakesTheNewTypeAndNameForItsCostUnlessBusy()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			StaffViewModel staff = player.StaffList[1];
			Hire(staff, StaffType.Lawyer);
			input.Run("click ReplaceStaff");
			Assert.StartsWith(staff.Name + " (" + staff.Type + ")", Label("ReplaceStaff1"));
			// Picking the staff member without changing its type leaves the replacement disabled.
			input.Run("click ReplaceStaff1");
			Assert.False(Interactable("ReplaceStaffGo"));
			input.Run("click NextStaffType");
			input.Run("type NewStaffName Santos");
			// The cost is read from the last word of the cost label.
			int cost = Number(Label("ReplacementCost").Split(' ').Last());
			// While the member is busy, cycling the type to refresh the panel still leaves the
			// button disabled. Once it is free again, the same cycle enables it.
			staff.ActionTurnsCount = 1;
			input.Run("click NextStaffType");
			input.Run("click PreviousStaffType");
			Assert.False(Interactable("ReplaceStaffGo"));
			staff.ActionTurnsCount = 0;
			input.Run("click NextStaffType");
			input.Run("click PreviousStaffType");
			int money = player.Money;
			input.Run("click ReplaceStaffGo");

			// One step on from Lawyer is Activist.
			Assert.Equal(StaffType.Activist, staff.Type);
			Assert.Equal("Santos", staff.Name);
			Assert.Equal(money - cost, player.Money);
			Assert.Equal(1, player.ReplaceStaffCount);
			// After one replacement, the cost of the next one doubles.
			Assert.Equal(cost * 2, CandidatesManagerController.ResolveReplacementCost(staff));
			Assert.Null(GameObject.Find("ReplaceStaffGo"));
		}
	}
}
