/*
 * Unlocks one Steam achievement when its value reaches the maximum. When Steam is enabled, Awake
 * starts Prepare. Prepare reads the app id and registers a callback that logs when Steam reports
 * this achievement as stored. ValueChanged calls SetAchievement and raises saveAchievement. Update
 * then calls StoreStats on later frames until a store succeeds and the achievement reads back as
 * achieved. Recycle hands the object back to its SwarmItem.
 */
using Steamworks;
using System.Collections;
using Common;
using Common.Logger;
using Game;

public class SteamAchievementView : SteamAchievementViewViewBase, IRecyclable
{
    private static readonly BoolGameVariable STEAM_ENABLED = new BoolGameVariable("SteamEnabled");
    
    private Logger logger = Logger.GetInstance();
    private SwarmItem swarm;

    private bool saveAchievement = false;
    /// <summary>
    /// Filled in Prepare; OnAchievementStored compares Steam's reported game id against it.
    /// </summary>
    private CGameID gameId;
    private Callback<UserAchievementStored_t> userAchievementStoredCallback;

    public override void Awake()
    {
        base.Awake();

        swarm = GetComponent<SwarmItem>();
        Assertion.AssertNotNull(swarm);

        if (STEAM_ENABLED.Value)
        {
            StartCoroutine(Prepare());
        }
    }

    private IEnumerator Prepare()
    {
        // Yields a single frame when Steam is not yet initialized, then goes on either way.
        if (!SteamManager.Initialized)
        {
            yield return null;
        }

        gameId = new CGameID(SteamUtils.GetAppID());
        // Kept in a field so the registration lives as long as the view.
        userAchievementStoredCallback = Callback<UserAchievementStored_t>.Create(OnAchievementStored);
    }

    private void OnAchievementStored(UserAchievementStored_t callback)
    {
        // Both checks are needed because Steam reports stored achievements for any name; only this
        // view's achievement is logged.
        if ((ulong)gameId == callback.m_nGameID && callback.m_rgchAchievementName.Equals(Achievement.ApiName))
        {
            logger.Log("Achievement " + Achievement.ApiName + " was stored!");
        }
    }

    public override void ValueChanged(int value)
    {
        if (string.IsNullOrEmpty(Achievement.ApiName))
        {
            return;
        }

        if (!STEAM_ENABLED.Value)
        {
            return;
        }

        if (!SteamManager.Initialized)
        {
            return;
        }

        // For example, with MaxValue 10 a value of 10 or more unlocks, while 9 does nothing.
        if (value >= Achievement.MaxValue)
        {
            var fetched = false;
            SteamUserStats.GetAchievement(Achievement.ApiName, out fetched);

            // Already unlocked on Steam, so the unlock and save are skipped.
            if (fetched)
            {
                logger.Log("Achievement " + Achievement.ApiName + " already achieved.");
                return;
            }

            logger.Log("Setting achievement " + Achievement.ApiName);
            SteamUserStats.SetAchievement(Achievement.ApiName);
            // The save is deferred to Update rather than done here.
            saveAchievement = true;
        }
    }

    public override void Update()
    {
        if (!STEAM_ENABLED.Value)
        {
            return;
        }

        if (!SteamManager.Initialized)
        {
            return;
        }

        if (saveAchievement)
        {
            var saved = SteamUserStats.StoreStats();
            // A failed StoreStats leaves the flag set, so the next frame tries again.
            saveAchievement = !saved;

            if (saved)
            {
                var fetched = false;
                SteamUserStats.GetAchievement(Achievement.ApiName, out fetched);
                if (fetched)
                {
                    logger.Log("Achievement " + Achievement.ApiName + " saved successfully!");
                }
                else
                {
                    logger.Log(string.Format("Achievement {0} was not saved on steam properly.", Achievement.ApiName));
                }

                // Even after a successful store, the flag stays set when the achievement does not
                // read back as achieved, so the save repeats.
                saveAchievement = !fetched;
            }
        }
    }

    public void Recycle()
    {
        swarm.Recycle();
    }
}
