/*
 * Checks the event system in quick-play games: opening an event at the start of a turn, loading
 * one through the events menu, choices and their results, the opponent's choice made by utility,
 * which events can be drawn, choices it cannot afford, and the scores each event-choice
 * consideration gives. Helpers find the event window's model, query an event's data and target
 * district, pick this map's event of a given kind, and dispatch a signal with one fresh parameter.
 * Rate builds a one-choice event from XML and runs a single consideration over it.
 */
using System.Linq;
using Common;
using Common.Query;
using Common.Signal;
using Common.Xml;
using Example;
using Game;
using UnityEngine;
using UnityEngine.UI;
using UtilityBrain;
using Xunit;
using static Tests.StaffActionTests;

namespace Tests
{
	public class EventTests
	{
		private static EventsSystemViewModel EventsSystem()
		{
			return GameObject.Find("Events").GetComponent<EventWindow>().EventsSystem;
		}

		private static EventData Data(string eventId)
		{
			IQueryRequest request = QuerySystem.Start("GetEventData");
			request.AddParameter("EventId", eventId);
			return QuerySystem.Complete<EventData>(request);
		}

		private static DistrictViewModel Target(string eventId)
		{
			// Reads the event's TargetDistrict string variable and resolves it to the district's
			// view model.
			return ((NamedString)Data(eventId).Variables.Get("TargetDistrict", NamedValueType.STRING)).Value.GetDistrictViewModel();
		}

		// The map's event of that kind ("Storm", "Donor", "Strike").
		private static string MapEvent(EventsSystemViewModel eventsSystem, string kind)
		{
			// Takes the first unlocked entry, that is one belonging to this map, whose id ends
			// with kind; First throws if there is none.
			return eventsSystem.Entries.First(entry => !entry.Locked && entry.EventId.EndsWith(kind)).EventId;
		}

		private static void Dispatch(Signal signal, string key, object value)
		{
			// Clearing first keeps parameters left on the signal by an earlier dispatch from being
			// passed along again.
			signal.ClearParameters();
			signal.AddParameter(key, value);
			signal.Dispatch();
		}

		[Fact]
		public void AnEventOpensAtTheTurnsStartAndTheMenuLoadsOneWhoseChoiceChangesTheGame()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			EventsSystemViewModel eventsSystem = EventsSystem();
			Assert.Same(player, eventsSystem.CurrentCandidate);
			// The event button is labelled with the translated word for an event, followed by the
			// target district's localized name.
			Assert.Equal(LocalizationCenter.GetTranslation("Event") + " " + Target(eventsSystem.CurrentEvent.EventId).LocalizedName, Label("EventButton"));

			// Every enabled event, whether or not it belongs to this map, has an entry in the
			// events menu.
			Assert.All(eventsSystem.DataCenter.Entries.Where(data => data.Enabled), data => Assert.NotNull(GameObject.Find(data.EventId)));
			// Another map's event is listed but does not open.
			string elsewhere = eventsSystem.Entries.First(entry => entry.Locked && Data(entry.EventId).Enabled).EventId;
			input.Run("click " + elsewhere);
			Assert.NotNull(GameObject.Find("CloseEventsMenu"));
			// Clicking a locked entry leaves the menu open and the current event as it was.
			Assert.NotEqual(elsewhere, eventsSystem.CurrentEvent.EventId);
			input.Run("type EventsFilter donor");
			// The "donor" filter hides entries that do not match, such as this map's Storm event.
			Assert.Null(GameObject.Find(MapEvent(eventsSystem, "Storm")));
			string donor = MapEvent(eventsSystem, "Donor");
			input.Run("click " + donor);
			Assert.Null(GameObject.Find("CloseEventsMenu"));
			input.Run("click EventButton");
			Assert.Equal(Data(donor).Header, Label("EventHeader"));
			ScandalViewModel scandal = Target(donor).FindScandal(player.Identifier);
			int money = player.Money;
			int hidden = scandal.UncheckedCount;
			// Choice 1 of the donor event gives 3,000 money and adds two unchecked scandals in the
			// target district.
			input.Run("click EventChoice1");

			Assert.Equal(money + 3000, player.Money);
			Assert.Equal(hidden + 2, scandal.UncheckedCount);
			Assert.Equal(Data(donor).GetChoice("Take").Result, Label("EventResult"));
			// After five seconds the event window has closed and it is still the player's turn.
			input.Run("wait 5");
			Assert.Null(GameObject.Find("EventHeader"));
			Assert.Same(player, modelCenter.CandidatesManager.CurrentCandidate);
		}

		[Fact]
		public void TheOpponentsEventIsResolvedByItsUtilityAmongTheChoicesItCanTake()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel opponent = modelCenter.CandidatesManager.Candidate2;
			EventsSystemViewModel eventsSystem = EventsSystem();
			string storm = MapEvent(eventsSystem, "Storm");
			foreach (EventEntryViewModel entry in eventsSystem.Entries) {
				// Every entry except Storm is locked, so Storm is the only event that can open for
				// the opponent.
				entry.Locked = entry.EventId != storm;
			}
			DistrictViewModel district = Target(storm);
			district.FindReputation(opponent.Opponent.Identifier).Value = 1000;
			// Too poor to pay for the repairs, it can only blame the player.
			opponent.Money = 1000;
			int[] atItsEvent = null;
			SignalListener done = parameters => {
				if (eventsSystem.CurrentCandidate == opponent) {
					// Records the player's reputation, the opponent's unchecked scandals and the
					// opponent's money when the opponent's own event ends; events the player gets
					// are ignored.
					atItsEvent = new[] { district.FindReputation(opponent.Opponent.Identifier).Value, district.FindScandal(opponent.Identifier).UncheckedCount, opponent.Money };
				}
			};
			GameSignals.EVENT_DONE.AddListener(done);
			input.Run("click EndTurn");
			input.Run("wait 10");
			GameSignals.EVENT_DONE.RemoveListener(done);

			// Blaming takes 300 of the player's 1,000 voters and adds one hidden scandal to the
			// opponent, with the money left at 1,000.
			Assert.Equal(new[] { 700, 1, 1000 }, atItsEvent);
			// With no choice it can take, it still takes one.
			EventEntryViewModel stormEntry = eventsSystem.Entries.First(candidate => candidate.EventId == storm);
			foreach (EventChoiceViewModel choice in stormEntry.Choices) {
				choice.Selectable = false;
			}
			// The selection runs on a task with a ten-second timeout, so a loop with no choice to
			// pick fails the test instead of hanging it.
			System.Threading.Tasks.Task<string> chosen = System.Threading.Tasks.Task.Run(() => new EventChoiceAiSelection(GameManager.Container.Resolve<IRandomNumberGenerator>()).SelectChoice(opponent, stormEntry, Data(storm)));
			Assert.True(chosen.Wait(System.TimeSpan.FromSeconds(10)));
			Assert.Contains(chosen.Result, stormEntry.Choices.Select(choice => choice.ChoiceId));
		}

		[Fact]
		public void EventsAreDrawnFromThoseNeitherLockedNorUsedUpAndAChoiceTooDearCannotBeTaken()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			EventsSystemViewModel eventsSystem = EventsSystem();
			string storm = MapEvent(eventsSystem, "Storm");
			// An unlocked entry that the player has not opened yet; all other entries are then
			// locked.
			string fresh = eventsSystem.Entries.First(entry => !entry.Locked && entry.CandidateInfos.Single(info => info.CandidateId == player.Identifier).OpenCount == 0).EventId;
			foreach (EventEntryViewModel entry in eventsSystem.Entries) {
				entry.Locked = entry.EventId != fresh;
			}
			Dispatch(GameSignals.OPEN_RANDOM_EVENT, "CandidateViewModel", player);
			Assert.Equal(fresh, eventsSystem.CurrentEvent.EventId);
			Dispatch(GameSignals.OPEN_RANDOM_EVENT, "CandidateViewModel", player);
			// Once it has been opened, with every other entry locked, nothing is left to draw, so
			// no event is current.
			Assert.Null(eventsSystem.CurrentEvent);

			player.Money = 1000;
			Dispatch(GameSignals.LOAD_EVENT, "EventId", storm);
			input.Run("click EventButton");
			// With 1,000 money, Storm's first choice is too dear, so its button is disabled and
			// shows the NotEnoughFunds reason, while the second choice stays available.
			Assert.False(GameObject.Find("EventChoice1").GetComponent<Button>().interactable);
			Assert.Equal(LocalizationCenter.GetTranslation("NotEnoughFunds"), Label("EventChoice1Reason"));
			Assert.True(GameObject.Find("EventChoice2").GetComponent<Button>().interactable);
		}

		// The choice's actions, read as the event data reads them, rated by one consideration for the candidate.
		private static Option Rate(EventChoiceConsideration consideration, CandidateViewModel candidate, string district, string actions)
		{
			// The XML is the same shape as the game's event data: one event with a TargetDistrict
			// string and a single choice named "Choice" that holds the given actions.
			EventData data = new EventData(new SimpleXmlReader().Read("<Event id=\"Test\" enabled=\"true\" repeating=\"false\" header=\"\" text=\"\" weight=\"1\">"
				+ "<String name=\"TargetDistrict\" value=\"" + district + "\" /><Choice id=\"Choice\" text=\"\" result=\"\">" + actions + "</Choice></Event>").Children[0]);
			EventChoiceViewModel choice = (EventChoiceViewModel)GameManager.Container.Resolve<EventChoiceController>().Create();
			choice.ChoiceId = "Choice";
			Option option = new Option("Choice", "EventChoice");
			option.AddParameter("Candidate", candidate);
			option.AddParameter("EventChoiceViewModel", choice);
			option.AddParameter("EventData", data);
			// The option carries the candidate, the choice and the data; ComputeUtilities leaves
			// its result in the consideration's Bonus, Multiplier and Rank, and the assertions
			// read those.
			consideration.ComputeUtilities(option);
			return option;
		}

		[Fact]
		public void TheConsiderationsScoreEachActionAtItsEdges()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			CandidateViewModel candidate = modelCenter.CandidatesManager.Candidate2;
			DistrictViewModel district = modelCenter.DistrictsManager.CurrentMapDistricts[0];
			string at = "<String name=\"districtId\" value=\"" + district.Identifier + "\" />";
			candidate.Money = 10000;

			AddFundsConsideration funds = new AddFundsConsideration();
			Rate(funds, candidate, district.Identifier, "<Action type=\"Game.AddFunds\"><Int name=\"amount\" value=\"5000\" /></Action>");
			// Gaining 5,000 while holding 10,000 scores bonus 1 and multiplier 1.5.
			Assert.Equal((1f, 1.5f), (funds.Bonus, funds.Multiplier));
			// The same amount under the DeductFunds action type leaves this consideration at its
			// neutral values: bonus 0, multiplier 1, rank 0.
			Rate(funds, candidate, district.Identifier, "<Action type=\"Game.AddFunds\"><Int name=\"amount\" value=\"5000\" /></Action>".Replace("AddFunds\"", "DeductFunds\""));
			Assert.Equal((0f, 1f, 0), (funds.Bonus, funds.Multiplier, funds.Rank));

			AddReputationConsideration reputation = new AddReputationConsideration();
			district.FindReputation(candidate.Identifier).Value = district.Population;
			Rate(reputation, candidate, district.Identifier, "<Action type=\"Game.AddReputation\">" + at + "<Int name=\"amount\" value=\"500\" /></Action>");
			// When the candidate already holds the whole population, gaining reputation gives no
			// bonus, and the multiplier is 1 over the population.
			Assert.Equal((0f, 1f / district.Population), (reputation.Bonus, reputation.Multiplier));

			DeductFundsConsideration deduct = new DeductFundsConsideration();
			// Deducting one more than the money left after salaries is ranked -1.
			Rate(deduct, candidate, district.Identifier, "<Action type=\"Game.DeductFunds\"><Int name=\"deductValue\" value=\"" + (candidate.Money - candidate.TotalStaffDailySalary + 1) + "\" /></Action>");
			Assert.Equal(-1, deduct.Rank);

			CommitXScandalsConsideration scandals = new CommitXScandalsConsideration(3);
			Rate(scandals, candidate, district.Identifier, "<Action type=\"Game.CommitXScandals\">" + at + "<Int name=\"numberOfScandals\" value=\"3\" /></Action>");
			// Three scandals with a limit of 3 score rank 0 and multiplier 0.25; five are over the
			// limit and score rank -2.
			Assert.Equal((0, 0.25f), (scandals.Rank, scandals.Multiplier));
			Rate(scandals, candidate, district.Identifier, "<Action type=\"Game.CommitXScandals\">" + at + "<Int name=\"numberOfScandals\" value=\"5\" /></Action>");
			Assert.Equal(-2, scandals.Rank);

			DisableStaffByIdConsideration disable = new DisableStaffByIdConsideration();
			Rate(disable, candidate, district.Identifier, "<Action type=\"Game.DisableStaffById\"><String name=\"staffId\" value=\"Candidate2Staff1\" /></Action>");
			// For this Candidate2 candidate, disabling "Candidate2Staff1" gives multiplier 0.0001,
			// while disabling "Candidate1Staff1" gives bonus 1.
			Assert.Equal(0.0001f, disable.Multiplier);
			Rate(disable, candidate, district.Identifier, "<Action type=\"Game.DisableStaffById\"><String name=\"staffId\" value=\"Candidate1Staff1\" /></Action>");
			Assert.Equal(1f, disable.Bonus);

			UpdateCommandPointsConsideration points = new UpdateCommandPointsConsideration();
			candidate.CommandPoints = 2;
			Rate(points, candidate, district.Identifier, "<Action type=\"Game.UpdateCommandPoints\"><Int name=\"amount\" value=\"-5\" /></Action>");
			// Losing 5 command points while holding 2 gives bonus 0 and multiplier 0.25.
			Assert.Equal((0f, 0.25f), (points.Bonus, points.Multiplier));
		}
	}
}
