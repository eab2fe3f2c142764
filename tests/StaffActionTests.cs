/*
 * Drives staff actions in a quick-play game through TypedInput commands such as "click", "toggle",
 * "slide" and "wait", then checks the view models and on-screen labels those commands change.
 * Helpers read a Text label by object name, parse displayed numbers, set up a player whose first
 * staff member is already commanded, find a staff member's district, and give a staff member a
 * type's static data. Most tests read the range or chance a panel shows before pressing Go, then
 * check that the outcome lies within it, allowing a refusal where the action can be refused.
 * TurnRulesTests reuses Label.
 */
using System.Globalization;
using System.Linq;
using Common.Query;
using Example;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class StaffActionTests
	{
		/// <summary>
		/// The returned text can be null, as TurnRulesTests expects for SelectedStaff.
		/// </summary>
		internal static string Label(string name)
		{
			return GameObject.Find(name).GetComponent<Text>().text;
		}

		internal static int Number(string text)
		{
			// Trimming and dropping a trailing '%' lets percent labels parse. The sign and
			// thousands flags with the invariant culture accept "+" and comma groups, so " +1,250%
			// " gives 1250.
			return int.Parse(text.Trim().TrimEnd('%'), NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
		}

		// "+416 to 555" gives 416 and 555.
		private static int[] Range(string name)
		{
			// A label with no " to " yields a one-element array.
			return Label(name).Split(new[] { " to " }, System.StringSplitOptions.None).Select(Number).ToArray();
		}

		// A new game whose player, with points enough for all its staff, has commanded its first staff member.
		internal static StaffViewModel Commanded(TypedInput input, out ModelCenterViewModel modelCenter)
		{
			modelCenter = QuickPlayTests.QuickPlay(input);
			modelCenter.CandidatesManager.Candidate1.CommandPoints = 20;
			StaffViewModel staff = modelCenter.CandidatesManager.Candidate1.StaffList[0];
			// The staff member is selected first because Command acts on the current selection.
			input.Run("click " + staff.Name);
			input.Run("click Command");
			return staff;
		}

		internal static DistrictViewModel DistrictOf(ModelCenterViewModel modelCenter, StaffViewModel staff)
		{
			// Single throws unless exactly one district on the current map matches the staff
			// member's district identifier.
			return modelCenter.DistrictsManager.CurrentMapDistricts.Single(district => district.Identifier == staff.CurrentDistrict);
		}

		// The staff member takes on the type's pay, counts and action, as a hired one does.
		internal static void Hire(StaffViewModel staff, StaffType type)
		{
			IQueryRequest request = QuerySystem.Start("GetStaffStaticData");
			request.AddParameter("Type", type);
			// StaffController.SetStaffData copies the queried static data for the type onto the
			// existing view model.
			StaffController.SetStaffData(staff, QuerySystem.Complete<StaffStaticData>(request), 0);
		}

		[Fact]
		public void ACommandedStaffMemberMovesToNeighboursOnlyAndACourierHopsOnItsAction()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			modelCenter.CandidatesManager.Candidate1.CommandPoints = 20;
			StaffViewModel courier = modelCenter.CandidatesManager.Candidate1.StaffList[1];
			Hire(courier, StaffType.Courier);
			ModelCollection<DistrictViewModel> districts = modelCenter.DistrictsManager.CurrentMapDistricts;
			// A district with fewer neighbours than all the others guarantees that some district
			// is not adjacent to it; First throws if every district touches every other.
			DistrictViewModel home = districts.First(district => district.Neighbors.Count < districts.Count - 1);
			courier.CurrentDistrict = home.Identifier;
			string neighbor = home.Neighbors[0];
			string far = districts.First(district => district != home && !home.Neighbors.Contains(district.Identifier)).Identifier;
			input.Run("click " + courier.Name);
			// Before Command is clicked, selecting a neighbour does not move the courier.
			input.Run("click " + neighbor);
			Assert.Equal(home.Identifier, courier.CurrentDistrict);

			input.Run("click Command");
			input.Run("click " + far);
			Assert.Equal(home.Identifier, courier.CurrentDistrict);
			// Out to the neighbour and back again leaves the courier at home with no moves left,
			// while its action is still available.
			input.Run("click " + neighbor);
			input.Run("click " + home.Identifier);
			Assert.Equal(home.Identifier, courier.CurrentDistrict);
			Assert.False(courier.CanMove());
			Assert.True(courier.CanExecuteActions());

			// With its moves spent, the courier's action still carries it to a neighbour. That
			// uses up the action, so the following click leaves it in place.
			input.Run("click " + neighbor);
			Assert.Equal(neighbor, courier.CurrentDistrict);
			Assert.False(courier.CanExecuteActions());
			input.Run("click " + home.Identifier);
			Assert.Equal(neighbor, courier.CurrentDistrict);
		}

		[Fact]
		public void ACampaignWinsVotersWithinTheShownRangeForItsBudget()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = Commanded(input, out modelCenter);
			CandidateViewModel player = staff.ParentCandidate;
			ReputationViewModel reputation = DistrictOf(modelCenter, staff).FindReputation(player.Identifier);
			int before = reputation.Value;
			int money = player.Money;

			// Action3 opens the campaign panel, and the shown range is read after the 5000 budget
			// is set.
			input.Run("toggle Action3 on");
			input.Run("slide CampaignBudget 5000");
			int[] range = Range("CampaignReputationChange");
			Assert.True(range[0] > 0 && range[0] <= range[1]);
			input.Run("click CampaignGo");

			// The gain must lie inside the shown range, and exactly the budget leaves the player's
			// money.
			Assert.InRange(reputation.Value - before, range[0], range[1]);
			Assert.Equal(money - 5000, player.Money);
			Assert.Equal("+" + (reputation.Value - before).AsCommaSeparated(), Label("ReputationResultChange"));
			// The Go button is gone once the action is used, which shows the panel has closed.
			Assert.Null(GameObject.Find("CampaignGo"));

			// A second staff member there opens the panel again, its budget bounded by the money now.
			input.Run("click " + player.StaffList[1].Name);
			input.Run("click Command");
			input.Run("toggle Action3 on");
			input.Run("slide CampaignBudget 50000");
			input.Run("click CampaignGo");
			// Money ending at exactly zero shows that the 50000 slide spent all that remained and
			// nothing more.
			Assert.Equal(0, player.Money);
		}

		[Fact]
		public void ARallyMovesTheChosenConcernTheChosenWayWithinItsRange()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = Commanded(input, out modelCenter);
			// Concerns[1] is the concern picked by RallyConcern2Toggle below.
			ConcernViewModel concern = DistrictOf(modelCenter, staff).Concerns[1];
			int before = concern.Value;

			input.Run("toggle Action2 on");
			// The Rally set, if it opens, covers the panel until it is closed.
			input.Run("wait 1");
			input.Run("click TutorialClose");
			input.Run("wait 1");
			input.Run("toggle RallyConcern2Toggle on");
			// With RallyPro off the range is shown as a drop, and its second number is the larger
			// fall.
			input.Run("toggle RallyPro off");
			input.Run("slide RallyBudget 4000");
			int[] range = Range("RallyEffect");
			Assert.True(range[1] < 0 && range[1] <= range[0]);
			int relationship = DistrictOf(modelCenter, staff).FindPatronByType(PatronType.Popularity).FindRelationship(staff.ParentCandidate.Identifier).Value;
			// The chance is 50 plus half the popularity patron's relationship, using integer
			// division; a relationship of 35 shows 50 + 17 = 67.
			Assert.Equal(50 + relationship / 2, Number(Label("RallyChance")));
			input.Run("click RallyGo");

			Assert.InRange(concern.Value, 0, 100);
			// The value either stays put or falls by between -range[0] and -range[1]; a shown "-3
			// to -8" allows a fall of 3 to 8.
			Assert.True(concern.Value == before || (before - concern.Value >= -range[0] && before - concern.Value <= -range[1]));
			Assert.Equal(concern.Value - before, Number(Label("RallyResultChange")));
		}

		[Fact]
		public void RaisingFundsAddsTheExpectedAmountAndUsesUpTheDistrictsFunds()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = Commanded(input, out modelCenter);
			CandidateViewModel player = staff.ParentCandidate;
			FundsViewModel funds = DistrictOf(modelCenter, staff).FindFunds(player.Identifier);
			int money = player.Money;
			int available = funds.Available;

			input.Run("toggle Action5 on");
			// The expected amount shown before Go is exact: money rises and the district's funds
			// fall by exactly that figure.
			int expected = Number(Label("RaiseFundsExpected"));
			Assert.InRange(expected, 1, available);
			input.Run("click RaiseFundsGo");

			Assert.Equal(money + expected, player.Money);
			Assert.Equal(available - expected, funds.Available);
			Assert.EndsWith(expected.AsSignedText(), Label("FundsResultLabel"));
		}

		[Fact]
		public void AGiftWinsThePatronOverOrIsRefusedAndTheRelationshipsStillMakeAHundred()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = Commanded(input, out modelCenter);
			CandidateViewModel player = staff.ParentCandidate;
			PatronViewModel patron = DistrictOf(modelCenter, staff).FindPatronByType(PatronType.Influence);
			int before = patron.FindRelationship(player.Identifier).Value;
			int money = player.Money;

			input.Run("toggle Action4 on");
			input.Run("toggle GiftPatron2Toggle on");
			input.Run("slide GiftBudget 6000");
			int change = Number(Label("GiftRelationshipChange"));
			// A 6000 budget shows a 60 percent chance.
			Assert.Equal(60, Number(Label("GiftChance")));
			input.Run("click GiftGo");
			// The wait lets the gift's outcome settle before the relationship is read.
			input.Run("wait 4");

			int after = patron.FindRelationship(player.Identifier).Value;
			// The change is 0 for a refusal, otherwise exactly the shown change.
			Assert.Contains(after - before, new[] { 0, change });
			// Whatever the outcome, the player's and the opponent's relationships with the patron
			// sum to 100.
			Assert.Equal(100, after + patron.FindRelationship(player.Opponent.Identifier).Value);
			Assert.Equal(money - 6000, player.Money);
			Assert.Equal(after.ToString(), Label("GiftResultRelationship"));
		}

		[Fact]
		public void ABribeWinsVotersOrIsRefusedAndEachBribeMakesTheNextLessLikely()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = Commanded(input, out modelCenter);
			CandidateViewModel player = staff.ParentCandidate;
			DistrictViewModel district = DistrictOf(modelCenter, staff);
			ReputationViewModel reputation = district.FindReputation(player.Identifier);
			int before = reputation.Value;

			input.Run("toggle Action6 on");
			input.Run("slide BribeBudget 3000");
			int[] range = Range("BribeReputationChange");
			// The first bribe at 3000 shows 80.
			Assert.Equal(80, Number(Label("BribeChance")));
			input.Run("click BribeGo");
			Assert.True(reputation.Value == before || (reputation.Value - before >= range[0] && reputation.Value - before <= range[1]));

			input.Run("click " + player.StaffList[1].Name);
			input.Run("click Command");
			input.Run("toggle Action6 on");
			input.Run("slide BribeBudget 1000");
			// After one bribe, a second staff member's bribe at 1000 shows 70.
			Assert.Equal(70, Number(Label("BribeChance")));
		}

		[Fact]
		public void AStaffMemberActsOnlyOnceCommandedAndOnceACommand()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			StaffViewModel staff = modelCenter.CandidatesManager.Candidate1.StaffList[0];
			input.Run("click " + staff.Name);
			// Before Command, a toggle is refused and Run returns a reply beginning "toggle
			// takes".
			Assert.StartsWith("toggle takes", input.Run("toggle Action5 on"));

			input.Run("click Command");
			input.Run("toggle Action5 on");
			input.Run("click RaiseFundsGo");
			Assert.Null(GameObject.Find("RaiseFundsGo"));
			// After one action, the other actions are refused as well.
			Assert.StartsWith("toggle takes", input.Run("toggle Action3 on"));
			input.Run("click Command");
			// Clicking Command again does not restore the action.
			Assert.False(staff.CanExecuteActions());
		}

		[Fact]
		public void GoStaysOffWithoutABudgetInAFullDistrictOrWithNoFundsLeft()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = Commanded(input, out modelCenter);
			DistrictViewModel district = DistrictOf(modelCenter, staff);
			input.Run("toggle Action3 on");
			Assert.False(GameObject.Find("CampaignGo").GetComponent<Button>().interactable);
			// With no budget, Go is disabled and its hover text gives the reason.
			Assert.Equal("You need to budget.", GameObject.Find("CampaignGo").GetComponent<HoverTextDispatcher>().ExplicitText);

			district.FindReputation(staff.ParentCandidate.Identifier).Value = district.Population;
			// Toggling off and on again rebuilds the panel from the reputation just set.
			input.Run("toggle Action3 off");
			input.Run("toggle Action3 on");
			input.Run("slide CampaignBudget 5000");
			Assert.False(GameObject.Find("CampaignGo").GetComponent<Button>().interactable);
			Assert.Equal("Reputation is full.", GameObject.Find("CampaignGo").GetComponent<HoverTextDispatcher>().ExplicitText);

			district.FindFunds(staff.ParentCandidate.Identifier).Available = 0;
			input.Run("toggle Action5 on");
			// With no district funds, the expected amount is 0 and Go stays disabled.
			Assert.Equal(0, Number(Label("RaiseFundsExpected")));
			Assert.False(GameObject.Find("RaiseFundsGo").GetComponent<Button>().interactable);
		}

		[Fact]
		public void CampaignsTakeTheUndecidedFirstThenTheOpponentsVotersAndNeverPassThePopulation()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter;
			StaffViewModel staff = Commanded(input, out modelCenter);
			CandidateViewModel player = staff.ParentCandidate;
			DistrictViewModel district = DistrictOf(modelCenter, staff);
			ReputationViewModel own = district.FindReputation(player.Identifier);
			ReputationViewModel opponent = district.FindReputation(player.Opponent.Identifier);
			own.Value = district.Population / 2;
			// The opponent holds the rest of the population except 5, leaving 5 undecided voters.
			opponent.Value = district.Population - own.Value - 5;
			int before = own.Value;
			int opponentBefore = opponent.Value;
			player.Money = 100000;

			input.Run("toggle Action3 on");
			input.Run("slide CampaignBudget 20000");
			int[] range = Range("CampaignReputationChange");
			// The top of the range must exceed 5 so the campaign can reach past the undecided
			// voters into the opponent's.
			Assert.True(range[1] > 5);
			input.Run("click CampaignGo");

			Assert.Equal(district.Population, own.Value + opponent.Value);
			// Gains beyond the first 5 come one for one from the opponent; a gain of 12 costs the
			// opponent 7.
			Assert.Equal(own.Value - before - 5, opponentBefore - opponent.Value);

			opponent.Value = 0;
			// With 10 voters unclaimed and none held by the opponent, the bribe's upper bound is
			// capped at 10.
			own.Value = district.Population - 10;
			input.Run("click " + player.StaffList[1].Name);
			input.Run("click Command");
			input.Run("toggle Action6 on");
			input.Run("slide BribeBudget 20000");
			Assert.Equal(10, Range("BribeReputationChange")[1]);
			input.Run("click BribeGo");
			Assert.InRange(own.Value, district.Population - 10, district.Population);
		}

		[Fact]
		public void ABlockadeClosesTheDistrictToTheOpponentForTheTurnsBought()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			player.CommandPoints = 20;
			StaffViewModel security = player.StaffList[1];
			Hire(security, StaffType.Security);
			DistrictViewModel district = DistrictOf(modelCenter, security);
			int money = player.Money;
			input.Run("click " + security.Name);
			input.Run("click Command");
			input.Run("toggle Action7 on");
			// One click raises the blockade from 1 turn to 2.
			input.Run("click MoreBlockadeTurns");
			Assert.Equal("2", Label("BlockadeTurns"));
			Assert.Equal(BlockadeController.ResolveBudget(2).AsCommaSeparated(), Label("BlockadeBudget"));
			// The cost grows faster than the turn count: two turns cost more than twice one.
			Assert.True(BlockadeController.ResolveBudget(2) > 2 * BlockadeController.ResolveBudget(1));
			input.Run("click BlockadeGo");

			Assert.True(district.IsBlockadedBy(player.Identifier));
			Assert.Equal(money - BlockadeController.ResolveBudget(2), player.Money);
			Assert.EndsWith("(blockade)", Label(district.Identifier));
			StaffViewModel intruder = player.Opponent.StaffList[0];
			intruder.CurrentDistrict = district.Neighbors[0];
			// The intruder is given a move so that its refused move into the district comes from
			// the blockade alone.
			intruder.moveCount = 1;
			input.Run("click " + intruder.Name);
			// The "look" output lists the selection, which confirms the intruder is selected.
			Assert.Contains("[SelectedStaff] " + intruder.Name, input.Run("look"));
			input.Run("click " + district.Identifier);
			Assert.Equal(district.Neighbors[0], intruder.CurrentDistrict);

			input.Run("click EndTurn");
			input.Run("wait 10");
			// After the first end of turn the district is still blocked; after the second it is
			// open again and its label drops the suffix.
			Assert.True(district.Blocked);
			input.Run("click EndTurn");
			input.Run("wait 10");
			Assert.False(district.Blocked);
			Assert.Equal(district.LocalizedName, Label(district.Identifier));
		}
	}
}
