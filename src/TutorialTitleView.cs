/*
 * Title-screen handlers that choose tutorial or normal mode, then start a new game.
 */
using UnityEngine;

public class TutorialTitleView : TutorialTitleViewViewBase
{
    public void LoadTutorialMode()
	{
        EnableTutorials();
		Game.GameSignals.START_NEW_GAME.Dispatch();
	}
	
	public void LoadNoTutorialsMode()
	{
        DisableTutorials();
        Game.GameSignals.START_NEW_GAME.Dispatch();
	}

    /// <summary>
    /// Resets the session's tutorials before enabling them and announcing tutorial mode; disabling
    /// skips the reset.
    /// </summary>
    public void EnableTutorials()
    {
        ExecuteResetTutorialsForThisSession();
        ExecuteSetTutorialsEnabled(true);
        Game.GameSignals.ENABLE_TUTORIAL_MODE.Dispatch();
    }

    public void DisableTutorials()
    {
        ExecuteSetTutorialsEnabled(false);
        Game.GameSignals.ENABLE_NORMAL_MODE.Dispatch();
    }
}
