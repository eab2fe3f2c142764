/*
 * Covers the tutorial sets and the game menu through typed commands. A tutorial set opens as its
 * own scene on its trigger, pages with TutorialNext and closes with TutorialClose. Its open count
 * persists in PlayerPrefs, so a later run keeps it closed unless a tutorial game starts. The menu
 * tests check that opening it stops world time, that the language buttons cycle, and that going
 * back to the title leaves nothing of the game before. Tests depending on stored counts clear
 * PlayerPrefs first, and those changing the language reset it in a finally block.
 */
using Common.Time;
using Example;
using Game;
using I2.Loc;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class MetaTests
	{
		private const string CANDIDATE_GENERATION = "Tutorial.CandidateGeneration";
		/// <summary>
		/// The PlayerPrefs key where the rally set's open count is stored.
		/// </summary>
		private const string RALLY_OPEN_COUNT = "TutorialManager.Tutorial.Rally.OpenCount";

		/// <summary>
		/// Strips the "Tutorial." prefix and asks for the header text: "Tutorial.Rally" becomes
		/// "Tutorial/RallyHeader".
		/// </summary>
		private static string Header(string setId)
		{
			return LocalizationCenter.GetTranslation("Tutorial/" + setId.Substring("Tutorial.".Length) + "Header");
		}

		// The player's candidate, commanded, opens the rally's panel.
		private static void OpenRally(TypedInput input, ModelCenterViewModel modelCenter)
		{
			CandidateViewModel player = modelCenter.CandidatesManager.Candidate1;
			player.CommandPoints = 20;
			input.Run("click " + player.StaffList[0].Name);
			input.Run("click Command");
			// Action2 is the rally; the wait lets its panel and any tutorial open.
			input.Run("toggle Action2 on");
			input.Run("wait 1");
		}

		/// <summary>
		/// Toggling the action off and on opens the panel again, giving its tutorial a second
		/// trigger.
		/// </summary>
		private static void ReopenRally(TypedInput input)
		{
			input.Run("toggle Action2 off");
			input.Run("toggle Action2 on");
			input.Run("wait 1");
		}

		private static TutorialManagerViewModel TutorialManager()
		{
			return GameObject.Find("TutorialManager").GetComponent<TutorialManagerView>().TutorialManager;
		}

		[Fact]
		public void InATutorialGameEachSetOpensOnceOnItsSignalPagesAndCloses()
		{
			// Clearing PlayerPrefs removes stored open counts and the tutorials setting, so every
			// set counts as never shown.
			PlayerPrefs.DeleteAll();
			TypedInput input = new TypedInput();
			MainScene.Build();
			input.Run("click NewGameTutorial");
			input.Run("wait 3");

			string look = input.Run("look");
			Assert.Contains("[TutorialHeader] " + Header(CANDIDATE_GENERATION), look);
			Assert.Contains("[TutorialText] " + LocalizationCenter.GetTranslation("Tutorial/CandidateGeneration1"), look);
			Assert.Contains("[TutorialStep] Start", look);
			// While the set covers the screen, the setup's Next button is not shown and can't be
			// clicked.
			Assert.DoesNotContain("[CandidateNext]", look);
			Assert.Equal("nothing to click named CandidateNext\n", input.Run("click CandidateNext"));
			input.Run("click TutorialNext");
			look = input.Run("look");
			Assert.Contains("[TutorialText] " + LocalizationCenter.GetTranslation("Tutorial/CandidateGeneration2"), look);
			Assert.Contains("[TutorialStep] 2", look);
			Assert.Contains("[TutorialMarker2] 2", look);
			input.Run("click TutorialNext");
			look = input.Run("look");
			Assert.Contains("[TutorialText] " + LocalizationCenter.GetTranslation("Tutorial/CandidateGeneration3"), look);
			Assert.Contains("[TutorialStep] End", look);
			// On the last page the Next button and the page marker are gone.
			Assert.Null(GameObject.Find("TutorialNext"));
			Assert.Null(GameObject.Find("TutorialMarker2"));
			input.Run("click TutorialClose");
			input.Run("wait 1");
			Assert.Null(GameObject.Find("TutorialHeader"));
			// Closing unloads the set's scene and counts one opening.
			Assert.False(SceneManager.IsLoaded(CANDIDATE_GENERATION));
			Assert.Equal(1, TutorialManager().Find(CANDIDATE_GENERATION).OpenCount);

			input.Run("click CandidateNext");
			input.Run("click MapNext");
			input.Run("click StartGame");
			input.Run("wait 10");
			OpenRally(input, GameObject.Find("TitleScreen").GetComponent<TitleScreenView>().ModelCenter);
			Assert.Contains("[TutorialHeader] " + Header("Tutorial.Rally"), input.Run("look"));
			// The open rally set blocks the HUD's EndTurn.
			Assert.Equal("nothing to click named EndTurn\n", input.Run("click EndTurn"));
			input.Run("click TutorialClose");
			input.Run("wait 1");
			// Reopening the rally brings no header back, and the stored count stays at 1.
			ReopenRally(input);
			Assert.Null(GameObject.Find("TutorialHeader"));
			Assert.Equal(1, PlayerPrefs.GetInt(RALLY_OPEN_COUNT));
		}

		[Fact]
		public void TheGameMenuPausesTheWorldChangesTheLanguageAndGoesBackToTheTitle()
		{
			TypedInput input = new TypedInput();
			ModelCenterViewModel modelCenter = QuickPlayTests.QuickPlay(input);
			TimeReference world = TimeReferencePool.GetInstance().Get(TimeReferenceManager.WORLD_TIME);
			float scale = GameObject.Find("TimeReferenceManager").GetComponent<TimeReferenceManager>().WorldTimeScale;
			Assert.Equal(scale, world.TimeScale);

			input.Run("click HudMenu");
			// The menu holds the world's time scale at 0 while it is open.
			Assert.Equal(0, world.TimeScale);
			try {
				input.Run("click NextLanguage");
				Assert.Equal("Filipino", LocalizationManager.CurrentLanguage);
				string look = input.Run("look");
				Assert.Contains("[Language] Filipino", look);
				Assert.Contains("[DayCount] Araw na natitira: 14", look);
			} finally {
				// The first language is set back even if an assertion throws, so later tests see
				// it again.
				LocalizationCenter.SetLanguage(0);
			}
			input.Run("click CloseGameMenu");
			Assert.Equal(scale, world.TimeScale);
			Assert.Null(GameObject.Find("Language"));

			// A selection and a finished turn are put in place before going back to the title.
			input.Run("click " + modelCenter.CandidatesManager.Candidate1.StartingDistrict);
			input.Run("click EndTurn");
			input.Run("wait 10");
			input.Run("click HudMenu");
			input.Run("click MainMenu");
			// Leaving through MainMenu restores the time scale.
			Assert.Equal(scale, world.TimeScale);
			input.Run("wait 3");
			string title = input.Run("look");
			Assert.Contains("[NewGame] New Game", title);
			Assert.DoesNotContain("[EndTurn]", title);
			// The title shows over the mock game scene, which is loaded again.
			Assert.True(SceneManager.IsLoaded(TitleScreenView.MOCK_GAME_SCENE));
			Assert.Null(GameObject.Find("MainMenu"));

			// A new game from the title keeps no selection or notification of the one before.
			input.Run("click QuickPlay");
			input.Run("wait 10");
			Assert.Null(StaffActionTests.Label("SelectedDistrict"));
			Assert.Null(GameObject.Find("EnemyActionNotificationOpener"));
		}

		[Fact]
		public void FromTheTitleTheMenuHidesTheWayBackAndItsLanguagesGoRound()
		{
			TypedInput input = new TypedInput();
			MainScene.Build();
			input.Run("click TitleMenu");
			Assert.Contains("[CloseGameMenu] Close", input.Run("look"));
			Assert.Null(GameObject.Find("MainMenu"));
			try {
				// The languages go round: back from the first gives Filipino, and forward again
				// gives English.
				input.Run("click PreviousLanguage");
				Assert.Equal("Filipino", LocalizationManager.CurrentLanguage);
				input.Run("click NextLanguage");
				Assert.Equal("English", LocalizationManager.CurrentLanguage);
				Assert.Contains("[Language] English", input.Run("look"));
			} finally {
				LocalizationCenter.SetLanguage(0);
			}
		}

		[Fact]
		public void TutorialsOffOpenNothingAndATutorialGameShowsTheSetsOfAnEarlierRunAgain()
		{
			PlayerPrefs.DeleteAll();
			TypedInput input = new TypedInput();
			MainScene.Build();
			// A tutorial game opens the candidate set and counts it.
			input.Run("click NewGameTutorial");
			input.Run("wait 3");
			Assert.NotNull(GameObject.Find("TutorialHeader"));

			MainScene.Build();
			// A plain new game opens no set and stores the tutorials setting as 0.
			input.Run("click NewGame");
			input.Run("wait 3");
			Assert.Null(GameObject.Find("TutorialHeader"));
			Assert.Equal(0, PlayerPrefs.GetInt("TutorialManager.TutorialsEnabled"));

			// The count of 1 survives the rebuild, yet a tutorial game still shows the set again.
			MainScene.Build();
			Assert.Equal(1, TutorialManager().Find(CANDIDATE_GENERATION).OpenCount);
			input.Run("click NewGameTutorial");
			input.Run("wait 3");
			Assert.Contains("[TutorialHeader] " + Header(CANDIDATE_GENERATION), input.Run("look"));
		}

		[Fact]
		public void ASetShownInAnEarlierRunStaysClosed()
		{
			PlayerPrefs.DeleteAll();
			TypedInput input = new TypedInput();
			// The first quick play shows the rally set; the second does not, and its count stays
			// 1.
			OpenRally(input, QuickPlayTests.QuickPlay(input));
			Assert.Contains("[TutorialHeader] " + Header("Tutorial.Rally"), input.Run("look"));

			OpenRally(input, QuickPlayTests.QuickPlay(input));
			Assert.Null(GameObject.Find("TutorialHeader"));
			Assert.Equal(1, TutorialManager().Find("Tutorial.Rally").OpenCount);
		}

		[Fact]
		public void TheMenusToggleShowsTheSettingAndTurnsTutorialsOffAndOn()
		{
			PlayerPrefs.DeleteAll();
			TypedInput input = new TypedInput();
			MainScene.Build();
			input.Run("click TitleMenu");
			// The toggle starts on after PlayerPrefs is cleared; turning it off updates the
			// manager and stores 0.
			Assert.True(GameObject.Find("TutorialsEnabled").GetComponent<Toggle>().isOn);
			input.Run("toggle TutorialsEnabled off");
			Assert.False(TutorialManager().TutorialsEnabled);
			Assert.Equal(0, PlayerPrefs.GetInt("TutorialManager.TutorialsEnabled"));
			input.Run("click CloseGameMenu");

			input.Run("click QuickPlay");
			input.Run("wait 10");
			OpenRally(input, GameObject.Find("TitleScreen").GetComponent<TitleScreenView>().ModelCenter);
			Assert.Null(GameObject.Find("TutorialHeader"));
			input.Run("click HudMenu");
			// Turning it back on mid-game lets the rally set open on the next reopening.
			input.Run("toggle TutorialsEnabled on");
			input.Run("click CloseGameMenu");
			ReopenRally(input);
			Assert.Contains("[TutorialHeader] " + Header("Tutorial.Rally"), input.Run("look"));
		}
	}
}
