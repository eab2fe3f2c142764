/*
 * Keeps the game's named signals in one static table keyed by name. Each public field registers
 * its signal when the class is first used, the static constructor adds a few reached only by name,
 * and GetSignal serves code that holds names rather than fields. Each Signal carries its own
 * parameters: a dispatcher clears them, adds its own and dispatches, and listeners read them back
 * by key. RemoveAllListeners empties listeners and parameters but keeps every signal, so the
 * static fields stay valid across scenes.
 */
using System.Collections.Generic;

using Common.Signal;

namespace Game
{
	/// <summary>
	/// The first access to any member runs every field initializer and then the static constructor,
	/// so all listed signals exist before a listener is added or GetSignal is called.
	/// </summary>
	public static class GameSignals
	{
		/// <summary>
		/// Declared above the fields because static initializers run in text order; declared below
		/// them, this table would still be null at the first Register call, and that call would
		/// throw.
		/// </summary>
		private static readonly Dictionary<string, Signal> signals = new Dictionary<string, Signal>();

		/// <summary>
		/// Each string matches its field's name, and GetSignal finds a signal only by its string.
		/// If two fields were given one string, Register would hand both the same Signal, so they
		/// would share listeners and parameters.
		/// </summary>
		public static readonly Signal ACTION_EXECUTION_COMPLETED = Register("ACTION_EXECUTION_COMPLETED");
		public static readonly Signal ACTIVATE_BLUR_UI_CAMERA = Register("ACTIVATE_BLUR_UI_CAMERA");
		public static readonly Signal ADD_DISTRICT_OVERLAY_UI = Register("ADD_DISTRICT_OVERLAY_UI");
		public static readonly Signal AFTER_ACTION_EXECUTION = Register("AFTER_ACTION_EXECUTION");
		public static readonly Signal AI_OPTIMIZATION_ELECTION_COUNT_DONE = Register("AI_OPTIMIZATION_ELECTION_COUNT_DONE");
		public static readonly Signal APPLY_TITLE_COVER = Register("APPLY_TITLE_COVER");
		public static readonly Signal APPLY_TUTORIAL_UI_LOCK = Register("APPLY_TUTORIAL_UI_LOCK");
		/// <summary>
		/// Static readonly only stops the field being reassigned; the Signal it holds still gains
		/// and loses listeners and parameters at run time.
		/// </summary>
		public static readonly Signal BEFORE_ACTION_EXECUTION = Register("BEFORE_ACTION_EXECUTION");
		public static readonly Signal BEGIN_CANDIDATE_SPLASH = Register("BEGIN_CANDIDATE_SPLASH");
		public static readonly Signal BEGIN_SETUP = Register("BEGIN_SETUP");
		public static readonly Signal CAMPAIGN_EXECUTED = Register("CAMPAIGN_EXECUTED");
		public static readonly Signal CANDIDATES_INITIALIZED = Register("CANDIDATES_INITIALIZED");
		public static readonly Signal CANDIDATE_2_TURN = Register("CANDIDATE_2_TURN");
		public static readonly Signal CANDIDATE_ACTION_CHANGED = Register("CANDIDATE_ACTION_CHANGED");
		public static readonly Signal CANDIDATE_MONEY_CHANGED = Register("CANDIDATE_MONEY_CHANGED");
		public static readonly Signal CANDIDATE_SELECTION_CHANGED = Register("CANDIDATE_SELECTION_CHANGED");
		public static readonly Signal CANDIDATE_TURN_CONTROL_STARTED = Register("CANDIDATE_TURN_CONTROL_STARTED");
		public static readonly Signal CHANGE_LANGUAGE = Register("CHANGE_LANGUAGE");
		public static readonly Signal CHANGE_MUSIC_CLEAN = Register("CHANGE_MUSIC_CLEAN");
		public static readonly Signal CHANGE_MUSIC_CORRUPT = Register("CHANGE_MUSIC_CORRUPT");
		public static readonly Signal CHANGE_MUSIC_PRAGMATIC = Register("CHANGE_MUSIC_PRAGMATIC");
		public static readonly Signal CHANGE_SETUP_BACKGROUND = Register("CHANGE_SETUP_BACKGROUND");
		public static readonly Signal CLEAR_ALL_DIALOG = Register("CLEAR_ALL_DIALOG");
		public static readonly Signal CLEAR_REPUTATION_DECAY_ITEMS = Register("CLEAR_REPUTATION_DECAY_ITEMS");
		public static readonly Signal CLEAR_SETUP_PANELS = Register("CLEAR_SETUP_PANELS");
		/// <summary>
		/// Each CLOSE_ signal in this run is its own Signal, separate from the OPEN_ signal of the
		/// same name further down, so listeners attach to each separately.
		/// </summary>
		public static readonly Signal CLOSE_BLOCKADE_ACTION_PANEL = Register("CLOSE_BLOCKADE_ACTION_PANEL");
		public static readonly Signal CLOSE_BRIBE_ACTION_PANEL = Register("CLOSE_BRIBE_ACTION_PANEL");
		public static readonly Signal CLOSE_CAMPAIGN_ACTION_PANEL = Register("CLOSE_CAMPAIGN_ACTION_PANEL");
		public static readonly Signal CLOSE_CANDIDATE_SELECTION_SETUP = Register("CLOSE_CANDIDATE_SELECTION_SETUP");
		public static readonly Signal CLOSE_COMMAND_REQUIREMENTS = Register("CLOSE_COMMAND_REQUIREMENTS");
		public static readonly Signal CLOSE_CONCERNS_OVERLAY = Register("CLOSE_CONCERNS_OVERLAY");
		public static readonly Signal CLOSE_ELECTION_PANEL = Register("CLOSE_ELECTION_PANEL");
		public static readonly Signal CLOSE_EVENTS_MENU = Register("CLOSE_EVENTS_MENU");
		public static readonly Signal CLOSE_EXPEL_ACTION_PANEL = Register("CLOSE_EXPEL_ACTION_PANEL");
		public static readonly Signal CLOSE_FABRICATE_ACTION_PANEL = Register("CLOSE_FABRICATE_ACTION_PANEL");
		public static readonly Signal CLOSE_FUNDS_OVERLAY = Register("CLOSE_FUNDS_OVERLAY");
		public static readonly Signal CLOSE_GAME_MENU = Register("CLOSE_GAME_MENU");
		public static readonly Signal CLOSE_GIFT_ACTION_PANEL = Register("CLOSE_GIFT_ACTION_PANEL");
		public static readonly Signal CLOSE_HOVER_TEXT = Register("CLOSE_HOVER_TEXT");
		public static readonly Signal CLOSE_INSPIRE_ACTION_PANEL = Register("CLOSE_INSPIRE_ACTION_PANEL");
		public static readonly Signal CLOSE_INVESTIGATE_ACTION_PANEL = Register("CLOSE_INVESTIGATE_ACTION_PANEL");
		public static readonly Signal CLOSE_LONG_HOVER_TEXT = Register("CLOSE_LONG_HOVER_TEXT");
		public static readonly Signal CLOSE_MAP_SELECTION_SETUP = Register("CLOSE_MAP_SELECTION_SETUP");
		public static readonly Signal CLOSE_MORAL_COMPASS = Register("CLOSE_MORAL_COMPASS");
		public static readonly Signal CLOSE_OVERLAPPING_HOVER_TEXT = Register("CLOSE_OVERLAPPING_HOVER_TEXT");
		public static readonly Signal CLOSE_PEOPLE_POWER_ACTION_PANEL = Register("CLOSE_PEOPLE_POWER_ACTION_PANEL");
		public static readonly Signal CLOSE_POPULATION_OVERLAY = Register("CLOSE_POPULATION_OVERLAY");
		public static readonly Signal CLOSE_RAISE_FUNDS_ACTION_PANEL = Register("CLOSE_RAISE_FUNDS_ACTION_PANEL");
		public static readonly Signal CLOSE_RALLY_ACTION_PANEL = Register("CLOSE_RALLY_ACTION_PANEL");
		public static readonly Signal CLOSE_REPLACE_STAFF_PANEL = Register("CLOSE_REPLACE_STAFF_PANEL");
		public static readonly Signal CLOSE_REPORT_ACTION_PANEL = Register("CLOSE_REPORT_ACTION_PANEL");
		public static readonly Signal CLOSE_REPUTATION_DECAY_SCREEN = Register("CLOSE_REPUTATION_DECAY_SCREEN");
		public static readonly Signal CLOSE_SETTLE_ACTION_PANEL = Register("CLOSE_SETTLE_ACTION_PANEL");
		public static readonly Signal CLOSE_TERRORIZE_ACTION_PANEL = Register("CLOSE_TERRORIZE_ACTION_PANEL");
		public static readonly Signal CLOSE_TITLE_SCREEN = Register("CLOSE_TITLE_SCREEN");
		public static readonly Signal CLOSE_TUTORIAL = Register("CLOSE_TUTORIAL");
		public static readonly Signal CLOSE_UNDECIDED_OVERLAY = Register("CLOSE_UNDECIDED_OVERLAY");
		public static readonly Signal COMMAND_POINTS_CHANGED = Register("COMMAND_POINTS_CHANGED");
		public static readonly Signal CONSUME_ACTION = Register("CONSUME_ACTION");
		public static readonly Signal CORRUPTION_CHANGED = Register("CORRUPTION_CHANGED");
		public static readonly Signal DAY_COUNT_DISPLAY_FINISHED = Register("DAY_COUNT_DISPLAY_FINISHED");
		public static readonly Signal DAY_ENDED = Register("DAY_ENDED");
		public static readonly Signal DEACTIVATE_BLUR_UI_CAMERA = Register("DEACTIVATE_BLUR_UI_CAMERA");
		public static readonly Signal DEQUEUE_DIALOG = Register("DEQUEUE_DIALOG");
		public static readonly Signal DISABLE_ALL_INFO = Register("DISABLE_ALL_INFO");
		public static readonly Signal DISTRIBUTE_RELATIONSHIP = Register("DISTRIBUTE_RELATIONSHIP");
		public static readonly Signal DISTRICTS_LOADED = Register("DISTRICTS_LOADED");
		public static readonly Signal DISTRICT_SELECTED = Register("DISTRICT_SELECTED");
		public static readonly Signal DISTRICT_SELECTED_DURING_ELECTION = Register("DISTRICT_SELECTED_DURING_ELECTION");
		public static readonly Signal ELECTION_COUNT_DONE = Register("ELECTION_COUNT_DONE");
		public static readonly Signal ELECTION_DAY = Register("ELECTION_DAY");
		public static readonly Signal ENABLE_ALL_INFO = Register("ENABLE_ALL_INFO");
		public static readonly Signal ENABLE_NORMAL_MODE = Register("ENABLE_NORMAL_MODE");
		public static readonly Signal ENABLE_TUTORIAL_MODE = Register("ENABLE_TUTORIAL_MODE");
		public static readonly Signal END_DAY_TRANSITION = Register("END_DAY_TRANSITION");
		public static readonly Signal END_DISTRICT_SELECTION = Register("END_DISTRICT_SELECTION");
		public static readonly Signal END_OF_WEEK = Register("END_OF_WEEK");
		public static readonly Signal END_TURN_REQUESTED = Register("END_TURN_REQUESTED");
		public static readonly Signal ENQUEUE_DIALOG = Register("ENQUEUE_DIALOG");
		/// <summary>
		/// EventRenderer listens here and, while its window is open, dispatches
		/// MINIMIZE_EVENT_WINDOW in response.
		/// </summary>
		public static readonly Signal EVENT_DONE = Register("EVENT_DONE");
		public static readonly Signal EXECUTE_BLOCKADE = Register("EXECUTE_BLOCKADE");
		public static readonly Signal EXECUTE_BRIBE = Register("EXECUTE_BRIBE");
		public static readonly Signal EXECUTE_CAMPAIGN = Register("EXECUTE_CAMPAIGN");
		public static readonly Signal EXECUTE_EXPEL = Register("EXECUTE_EXPEL");
		public static readonly Signal EXECUTE_FABRICATE = Register("EXECUTE_FABRICATE");
		public static readonly Signal EXECUTE_FINAL_SETUP = Register("EXECUTE_FINAL_SETUP");
		public static readonly Signal EXECUTE_GIFT = Register("EXECUTE_GIFT");
		public static readonly Signal EXECUTE_HOP = Register("EXECUTE_HOP");
		public static readonly Signal EXECUTE_INSPIRE = Register("EXECUTE_INSPIRE");
		public static readonly Signal EXECUTE_INVESTIGATE = Register("EXECUTE_INVESTIGATE");
		public static readonly Signal EXECUTE_MOVE = Register("EXECUTE_MOVE");
		public static readonly Signal EXECUTE_PEOPLE_POWER = Register("EXECUTE_PEOPLE_POWER");
		public static readonly Signal EXECUTE_RAISE_FUNDS = Register("EXECUTE_RAISE_FUNDS");
		public static readonly Signal EXECUTE_RALLY = Register("EXECUTE_RALLY");
		public static readonly Signal EXECUTE_REPORT = Register("EXECUTE_REPORT");
		public static readonly Signal EXECUTE_SETTLE = Register("EXECUTE_SETTLE");
		public static readonly Signal EXECUTE_TERRORIZE = Register("EXECUTE_TERRORIZE");
		public static readonly Signal FUNDS_ADDED = Register("FUNDS_ADDED");
		public static readonly Signal FUNDS_DEDUCTED = Register("FUNDS_DEDUCTED");
		public static readonly Signal GAME_SETUP_FINISHED = Register("GAME_SETUP_FINISHED");
		public static readonly Signal HIDE_CANDIDATE_SPLASH_IMMEDIATELY = Register("HIDE_CANDIDATE_SPLASH_IMMEDIATELY");
		/// <summary>
		/// EventButton hides its button on this signal and reads none of its parameters.
		/// </summary>
		public static readonly Signal HIDE_EVENT_BUTTON = Register("HIDE_EVENT_BUTTON");
		public static readonly Signal HIGHLIGHT_DISTRICTS_WITH_CONCERN = Register("HIGHLIGHT_DISTRICTS_WITH_CONCERN");
		public static readonly Signal ISSUES_SELECTION_CHANGED = Register("ISSUES_SELECTION_CHANGED");
		public static readonly Signal LANGUAGE_CHANGED = Register("LANGUAGE_CHANGED");
		/// <summary>
		/// Dispatched by an events-menu row with an "EventId" string, and only when the event's
		/// target district has an island view on the map.
		/// </summary>
		public static readonly Signal LOAD_EVENT = Register("LOAD_EVENT");
		/// <summary>
		/// Dispatched by EventRenderer in response to EVENT_DONE, without adding any parameters.
		/// </summary>
		public static readonly Signal MINIMIZE_EVENT_WINDOW = Register("MINIMIZE_EVENT_WINDOW");
		public static readonly Signal MOVE_SELECTED_STAFF_TO_DISTRICT = Register("MOVE_SELECTED_STAFF_TO_DISTRICT");
		public static readonly Signal NEGATIVE_EVENT = Register("NEGATIVE_EVENT");
		public static readonly Signal NORMALIZE_ELECTION_TIME = Register("NORMALIZE_ELECTION_TIME");
		public static readonly Signal OPEN_ACTIONS_PANEL_NO_PARAMETERS = Register("OPEN_ACTIONS_PANEL_NO_PARAMETERS");
		public static readonly Signal OPEN_BLOCKADE_ACTION_PANEL = Register("OPEN_BLOCKADE_ACTION_PANEL");
		public static readonly Signal OPEN_BRIBE_ACTION_PANEL = Register("OPEN_BRIBE_ACTION_PANEL");
		public static readonly Signal OPEN_CAMPAIGN_ACTION_PANEL = Register("OPEN_CAMPAIGN_ACTION_PANEL");
		public static readonly Signal OPEN_CANDIDATE_SELECTION_SETUP = Register("OPEN_CANDIDATE_SELECTION_SETUP");
		public static readonly Signal OPEN_COMMAND_REQUIREMENTS = Register("OPEN_COMMAND_REQUIREMENTS");
		public static readonly Signal OPEN_CONCERNS_OVERLAY = Register("OPEN_CONCERNS_OVERLAY");
		public static readonly Signal OPEN_ELECTION_PANEL = Register("OPEN_ELECTION_PANEL");
		public static readonly Signal OPEN_EVENTS_MENU = Register("OPEN_EVENTS_MENU");
		/// <summary>
		/// Dispatched directly from the event button's click, with no parameters added first.
		/// </summary>
		public static readonly Signal OPEN_EVENT_WINDOW = Register("OPEN_EVENT_WINDOW");
		public static readonly Signal OPEN_EXPEL_ACTION_PANEL = Register("OPEN_EXPEL_ACTION_PANEL");
		public static readonly Signal OPEN_FABRICATE_ACTION_PANEL = Register("OPEN_FABRICATE_ACTION_PANEL");
		public static readonly Signal OPEN_FUNDS_OVERLAY = Register("OPEN_FUNDS_OVERLAY");
		public static readonly Signal OPEN_GAME_MENU = Register("OPEN_GAME_MENU");
		public static readonly Signal OPEN_GIFT_ACTION_PANEL = Register("OPEN_GIFT_ACTION_PANEL");
		public static readonly Signal OPEN_INSPIRE_ACTION_PANEL = Register("OPEN_INSPIRE_ACTION_PANEL");
		public static readonly Signal OPEN_INVESTIGATE_ACTION_PANEL = Register("OPEN_INVESTIGATE_ACTION_PANEL");
		public static readonly Signal OPEN_MAIN_INFO_GRID = Register("OPEN_MAIN_INFO_GRID");
		public static readonly Signal OPEN_MAP_SELECTION_SETUP = Register("OPEN_MAP_SELECTION_SETUP");
		public static readonly Signal OPEN_MORAL_COMPASS = Register("OPEN_MORAL_COMPASS");
		public static readonly Signal OPEN_PEOPLE_POWER_ACTION_PANEL = Register("OPEN_PEOPLE_POWER_ACTION_PANEL");
		public static readonly Signal OPEN_PLATFORM_SELECTION_SETUP = Register("OPEN_PLATFORM_SELECTION_SETUP");
		public static readonly Signal OPEN_POPULATION_OVERLAY = Register("OPEN_POPULATION_OVERLAY");
		public static readonly Signal OPEN_RAISE_FUNDS_ACTION_PANEL = Register("OPEN_RAISE_FUNDS_ACTION_PANEL");
		public static readonly Signal OPEN_RALLY_ACTION_PANEL = Register("OPEN_RALLY_ACTION_PANEL");
		public static readonly Signal OPEN_RANDOM_EVENT = Register("OPEN_RANDOM_EVENT");
		public static readonly Signal OPEN_REPLACE_STAFF_PANEL = Register("OPEN_REPLACE_STAFF_PANEL");
		public static readonly Signal OPEN_REPORT_ACTION_PANEL = Register("OPEN_REPORT_ACTION_PANEL");
		public static readonly Signal OPEN_SETTLE_ACTION_PANEL = Register("OPEN_SETTLE_ACTION_PANEL");
		public static readonly Signal OPEN_TERRORIZE_ACTION_PANEL = Register("OPEN_TERRORIZE_ACTION_PANEL");
		public static readonly Signal OPEN_TITLE_SCREEN = Register("OPEN_TITLE_SCREEN");
		public static readonly Signal OPEN_UNDECIDED_OVERLAY = Register("OPEN_UNDECIDED_OVERLAY");
		public static readonly Signal PAUSE_WORLD = Register("PAUSE_WORLD");
		public static readonly Signal PEOPLE_POWER_EXECUTED = Register("PEOPLE_POWER_EXECUTED");
		/// <summary>
		/// Carries a "ChoiceId" string: the id of the clicked choice, as listed by the current
		/// event's view model.
		/// </summary>
		public static readonly Signal PICK_EVENT_CHOICE = Register("PICK_EVENT_CHOICE");
		public static readonly Signal PLAY_ONE_SHOT_EFFECT = Register("PLAY_ONE_SHOT_EFFECT");
		public static readonly Signal POSITIVE_EVENT = Register("POSITIVE_EVENT");
		public static readonly Signal PREPARE_CANDIDATES = Register("PREPARE_CANDIDATES");
		public static readonly Signal PROCESS_LOAD_AFTER_MAP_LOADED = Register("PROCESS_LOAD_AFTER_MAP_LOADED");
		public static readonly Signal PROCESS_REPLACE_STAFF = Register("PROCESS_REPLACE_STAFF");
		public static readonly Signal PROCESS_WEEKEND_REPORT = Register("PROCESS_WEEKEND_REPORT");
		public static readonly Signal QUIT_APPLICATION = Register("QUIT_APPLICATION");
		public static readonly Signal REMOVE_ACHIEVEMENT_NOTIFICATION = Register("REMOVE_ACHIEVEMENT_NOTIFICATION");
		public static readonly Signal REMOVE_CAPTURED_NOTIFICATION = Register("REMOVE_CAPTURED_NOTIFICATION");
		public static readonly Signal REMOVE_DISTRICT_ACQUISITION_NOTIFICATION = Register("REMOVE_DISTRICT_ACQUISITION_NOTIFICATION");
		public static readonly Signal REMOVE_ENEMY_ACTION_NOTIFICATION = Register("REMOVE_ENEMY_ACTION_NOTIFICATION");
		public static readonly Signal REMOVE_FUNDS_DEPLETED_NOTIFICATION = Register("REMOVE_FUNDS_DEPLETED_NOTIFICATION");
		public static readonly Signal REMOVE_INFLUENTIAL_NOTIFICATION = Register("REMOVE_INFLUENTIAL_NOTIFICATION");
		public static readonly Signal REMOVE_LEADING_NOTIFICATION = Register("REMOVE_LEADING_NOTIFICATION");
		public static readonly Signal REMOVE_LOST_SUPPORT_NOTIFICATION = Register("REMOVE_LOST_SUPPORT_NOTIFICATION");
		public static readonly Signal REMOVE_OPPONENT_EVENT_NOTIFICATION = Register("REMOVE_OPPONENT_EVENT_NOTIFICATION");
		public static readonly Signal REMOVE_POPULAR_NOTIFICATION = Register("REMOVE_POPULAR_NOTIFICATION");
		public static readonly Signal REMOVE_SCANDAL_NOTIFICATION = Register("REMOVE_SCANDAL_NOTIFICATION");
		public static readonly Signal REMOVE_TITLE_COVER = Register("REMOVE_TITLE_COVER");
		public static readonly Signal REPUTATION_CHANGED = Register("REPUTATION_CHANGED");
		public static readonly Signal REQUEST_QUICK_PLAY = Register("REQUEST_QUICK_PLAY");
		public static readonly Signal REQUEST_SCENE_TRANSITION = Register("REQUEST_SCENE_TRANSITION");
		public static readonly Signal RESET_GAME = Register("RESET_GAME");
		public static readonly Signal RESTART_TURN_SEQUENCE = Register("RESTART_TURN_SEQUENCE");
		public static readonly Signal RESUME_WORLD = Register("RESUME_WORLD");
		public static readonly Signal RETURN_CANDIDATE_SPRITE_ANIMATOR = Register("RETURN_CANDIDATE_SPRITE_ANIMATOR");
		public static readonly Signal ROULETTE_WHEEL = Register("ROULETTE_WHEEL");
		public static readonly Signal SCANDAL_EXPOSED = Register("SCANDAL_EXPOSED");
		public static readonly Signal SELECTED_DISTRICT_SET_CHANGED = Register("SELECTED_DISTRICT_SET_CHANGED");
		public static readonly Signal SELECTED_PLATFORM_CHANGED = Register("SELECTED_PLATFORM_CHANGED");
		public static readonly Signal SELECTED_TRAITS_CHANGED = Register("SELECTED_TRAITS_CHANGED");
		public static readonly Signal SELECT_SAVE_SLOT = Register("SELECT_SAVE_SLOT");
		public static readonly Signal SELECT_STAFF = Register("SELECT_STAFF");
		public static readonly Signal SHOW_ACHIEVEMENT_NOTIFICATION_DETAILS = Register("SHOW_ACHIEVEMENT_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_CAPTURED_NOTIFICATION_DETAILS = Register("SHOW_CAPTURED_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_DISTRICT_ACQUISITION_NOTIFICATION_DETAILS = Register("SHOW_DISTRICT_ACQUISITION_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_ENEMY_ACTION_NOTIFICATION_DETAILS = Register("SHOW_ENEMY_ACTION_NOTIFICATION_DETAILS");
		/// <summary>
		/// Needs a "DistrictId" string naming a district with an island view; EventButton moves its
		/// button there and labels it from that district.
		/// </summary>
		public static readonly Signal SHOW_EVENT_BUTTON = Register("SHOW_EVENT_BUTTON");
		public static readonly Signal SHOW_FUNDS_DEPLETED_NOTIFICATION_DETAILS = Register("SHOW_FUNDS_DEPLETED_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_FUNDS_RESULT = Register("SHOW_FUNDS_RESULT");
		public static readonly Signal SHOW_INFLUENTIAL_NOTIFICATION_DETAILS = Register("SHOW_INFLUENTIAL_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_LEADING_NOTIFICATION_DETAILS = Register("SHOW_LEADING_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_LOST_SUPPORT_NOTIFICATION_DETAILS = Register("SHOW_LOST_SUPPORT_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_OPPONENT_EVENT_NOTIFICATION_DETAILS = Register("SHOW_OPPONENT_EVENT_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_POPULAR_NOTIFICATION_DETAILS = Register("SHOW_POPULAR_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_REPUTATION_RESULT = Register("SHOW_REPUTATION_RESULT");
		public static readonly Signal SHOW_SCANDAL_NOTIFICATION_DETAILS = Register("SHOW_SCANDAL_NOTIFICATION_DETAILS");
		public static readonly Signal SHOW_SCANDAL_STATUS = Register("SHOW_SCANDAL_STATUS");
		public static readonly Signal SHOW_TARGETTED_STAFF_STATUS = Register("SHOW_TARGETTED_STAFF_STATUS");
		public static readonly Signal SHOW_THREE_BAR_REPUTATION_RESULT = Register("SHOW_THREE_BAR_REPUTATION_RESULT");
		public static readonly Signal SPEED_UP_WORLD = Register("SPEED_UP_WORLD");
		public static readonly Signal STAFF_SELECTION_IN_SETUP_CHANGED = Register("STAFF_SELECTION_IN_SETUP_CHANGED");
		public static readonly Signal STARTING_DISTRICT_SELECTION_CHANGED = Register("STARTING_DISTRICT_SELECTION_CHANGED");
		public static readonly Signal STARTING_FUNDS_CHANGED = Register("STARTING_FUNDS_CHANGED");
		public static readonly Signal START_DISTRICT_SELECTION = Register("START_DISTRICT_SELECTION");
		public static readonly Signal START_NEW_GAME = Register("START_NEW_GAME");
		public static readonly Signal START_UI_SETUP = Register("START_UI_SETUP");
		public static readonly Signal SWITCH_TURN_EXECUTED = Register("SWITCH_TURN_EXECUTED");
		public static readonly Signal TOGGLE_OFF_ALL_INFO = Register("TOGGLE_OFF_ALL_INFO");
		/// <summary>
		/// The TOGGLE_OFF_ signals are plain entries like every other; nothing in this class links
		/// them to the OPEN_ or CLOSE_ signals with the same name part.
		/// </summary>
		public static readonly Signal TOGGLE_OFF_BLOCKADE = Register("TOGGLE_OFF_BLOCKADE");
		public static readonly Signal TOGGLE_OFF_BRIBE = Register("TOGGLE_OFF_BRIBE");
		public static readonly Signal TOGGLE_OFF_CAMPAIGN = Register("TOGGLE_OFF_CAMPAIGN");
		public static readonly Signal TOGGLE_OFF_EXPEL = Register("TOGGLE_OFF_EXPEL");
		public static readonly Signal TOGGLE_OFF_FABRICATE = Register("TOGGLE_OFF_FABRICATE");
		public static readonly Signal TOGGLE_OFF_GIFT = Register("TOGGLE_OFF_GIFT");
		public static readonly Signal TOGGLE_OFF_INSPIRE = Register("TOGGLE_OFF_INSPIRE");
		public static readonly Signal TOGGLE_OFF_INVESTIGATE = Register("TOGGLE_OFF_INVESTIGATE");
		public static readonly Signal TOGGLE_OFF_PEOPLE_POWER = Register("TOGGLE_OFF_PEOPLE_POWER");
		public static readonly Signal TOGGLE_OFF_RAISE_FUNDS = Register("TOGGLE_OFF_RAISE_FUNDS");
		public static readonly Signal TOGGLE_OFF_RALLY = Register("TOGGLE_OFF_RALLY");
		public static readonly Signal TOGGLE_OFF_REPORT = Register("TOGGLE_OFF_REPORT");
		public static readonly Signal TOGGLE_OFF_SETTLE = Register("TOGGLE_OFF_SETTLE");
		public static readonly Signal TOGGLE_OFF_TERRORIZE = Register("TOGGLE_OFF_TERRORIZE");
		public static readonly Signal TRACK_ACHIEVEMENTS = Register("TRACK_ACHIEVEMENTS");
		public static readonly Signal TRACK_STAFF_ACHIEVEMENTS = Register("TRACK_STAFF_ACHIEVEMENTS");
		public static readonly Signal TRAVERSE_DISTRICT_ISLAND_VIEWS = Register("TRAVERSE_DISTRICT_ISLAND_VIEWS");
		public static readonly Signal TUTORIAL_OVERLAY = Register("TUTORIAL_OVERLAY");
		/// <summary>
		/// This is the last field initializer, and the static constructor body runs only after it.
		/// </summary>
		public static readonly Signal UNLOAD_TUTORIAL = Register("UNLOAD_TUTORIAL");

		/// <summary>
		/// Runs after every field initializer above, so these names join a table that already holds
		/// each field's signal.
		/// </summary>
		static GameSignals()
		{
			// Fetched by name only, from inspector defaults.
			Register("Tutorial.Rally");
			Register("Tutorial.Event");
			Register("Tutorial.CandidateGeneration");
		}

		// An unknown name asserts, then gets a new signal registered under it.
		public static Signal GetSignal(string name)
		{
			// The check must come before Register, because Register adds the name and would make
			// HasSignal pass for any string.
			Assertion.Assert(HasSignal(name), "Unknown signal " + name);
			return Register(name);
		}

		// For a new scene: no listener of the old one is left.
		public static void RemoveAllListeners()
		{
			// Dictionary order is not fixed, but each signal is cleared on its own, so the order
			// does not matter.
			foreach(Signal signal in signals.Values) {
				signal.RemoveAllListeners();
				// Clearing parameters as well means a listener in the new scene never reads values
				// dispatched in the old one.
				signal.ClearParameters();
			}
		}

		public static bool HasSignal(string name)
		{
			// Uses the default string comparer, which is case-sensitive and ordinal, so
			// "event_done" does not find EVENT_DONE.
			return signals.ContainsKey(name);
		}

		private static Signal Register(string name)
		{
			Signal signal;
			// A name already present returns the first Signal rather than replacing it, which
			// keeps its attached listeners; this makes repeated registration harmless.
			if(!signals.TryGetValue(name, out signal)) {
				signal = new Signal(name);
				// The name is known to be absent at this point, so this adds a new entry rather
				// than overwriting one.
				signals[name] = signal;
			}
			return signal;
		}
	}
}
