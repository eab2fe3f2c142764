/*
 * Keeps tutorial state in PlayerPrefs: a global enabled flag and one open count per tutorial set.
 * Initialization can wipe all prefs when AlwaysResetTutorial is set, then loads the flag, which
 * defaults to enabled. AddSet creates a set and restores its saved count. Open marks a set as
 * opened only when tutorials are enabled and the set's count is zero, then raises the count. The
 * new count is persisted only when SaveTutorialOpenCount is set. ResetTutorialsForThisSession
 * zeroes counts in memory only, so saved counts come back on the next run.
 */
using Game;
using UnityEngine;


public class TutorialManagerController : TutorialManagerControllerBase
{
    private static readonly BoolGameVariable ALWAYS_RESET_TUTORIAL = new BoolGameVariable("AlwaysResetTutorial");
    private static readonly BoolGameVariable SAVE_TUTORIAL_OPEN_COUNT = new BoolGameVariable("SaveTutorialOpenCount");

    private const string TUTORIALS_ENABLED_PREF_KEY  = "TutorialManager.TutorialsEnabled";

    public override void InitializeTutorialManager(TutorialManagerViewModel tutorialManager)
    {
        if (ALWAYS_RESET_TUTORIAL.Value)
        {
            // DeleteAll removes every PlayerPrefs key, not only tutorial keys.
            PlayerPrefs.DeleteAll();
        }

        LoadTutorialsEnabled(tutorialManager);
    }

    public override void AddSet(TutorialManagerViewModel tutorialManager, string setId)
    {
        var set = TutorialSetController.CreateTutorialSet();
        set.Id = setId;

        var openCountKey = ResolveTutorialSetOpentCountKey(setId);
        // Without a saved key the set keeps the count CreateTutorialSet gave it.
        if (PlayerPrefs.HasKey(openCountKey))
        {
            set.OpenCount = PlayerPrefs.GetInt(openCountKey);
        }

        tutorialManager.Sets.Add(set);
    }

    private static string ResolveTutorialSetOpentCountKey(string setId)
    {
        // For example, set id "intro" gives the key "TutorialManager.intro.OpenCount".
        return string.Format("TutorialManager.{0}.OpenCount", setId);
    }

    public override void Open(TutorialManagerViewModel tutorialManager, string setId)
    {
        // Cleared first so that any early return leaves no set marked as opened.
        tutorialManager.OpenedSet = null;

        //Exit if tutorials are not enabled
        if (!tutorialManager.TutorialsEnabled)
        {
            return;
        }

        var set = tutorialManager.Find(setId);

        //Open only once at a time per section
        if (set.OpenCount <= 0)
        {
            tutorialManager.OpenedSet = setId;
            
            set.OpenCount++;
            // The count is kept across runs only when the game variable asks for it.
            if (SAVE_TUTORIAL_OPEN_COUNT.Value)
            {
                PlayerPrefs.SetInt(ResolveTutorialSetOpentCountKey(setId), set.OpenCount);
            }
        }
    }

    public override void ResetTutorialsForThisSession(TutorialManagerViewModel tutorialManager)
    {
        foreach (var set in tutorialManager.Sets)
        {
            // PlayerPrefs is untouched, so saved counts survive this reset.
            set.OpenCount = 0;
        }
    }

    public override void SetTutorialsEnabled(TutorialManagerViewModel tutorialManager, bool enabled)
    {
        tutorialManager.TutorialsEnabled = enabled;
        SaveTutorialsEnabled(tutorialManager);
    }

    private static void SaveTutorialsEnabled(TutorialManagerViewModel tutorialManager)
    {
        // Stored as 1 or 0 because PlayerPrefs holds no booleans.
        PlayerPrefs.SetInt(TUTORIALS_ENABLED_PREF_KEY, tutorialManager.TutorialsEnabled ? 1 : 0);
    }

    private static void LoadTutorialsEnabled(TutorialManagerViewModel tutorialManager)
    {
        if (!PlayerPrefs.HasKey(TUTORIALS_ENABLED_PREF_KEY))
        {
            //tutorials are enabled by default
            PlayerPrefs.SetInt(TUTORIALS_ENABLED_PREF_KEY, 1);
        }

        var enabled = PlayerPrefs.GetInt(TUTORIALS_ENABLED_PREF_KEY);
        // Any positive stored value counts as enabled.
        tutorialManager.TutorialsEnabled = enabled > 0;
    }
}
