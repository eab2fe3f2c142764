/*
 * When the SteamEnabled game variable is true, creates a SteamAchievementView for each added
 * achievement. Each view is named after the achievement's API name and parented under this object.
 * It is kept in a recycling container keyed by the achievement identifier, so a removal recycles
 * the matching view. When the variable is false, both handlers return without doing anything.
 */
using Game;
using UnityEngine;

public class SteamAchievementCenterView : SteamAchievementCenterViewViewBase
{
    private static readonly BoolGameVariable STEAM_ENABLED = new BoolGameVariable("SteamEnabled");

    private Transform selfTransform;
    private RecyclingContainer recycleContainer = new RecyclingContainer();

    public override void Awake()
    {
        base.Awake();

        // Cached once so each new view can be parented under it.
        selfTransform = transform;
    }

    public override void AchievementsAdded(AchievementViewModel achievement)
    {
        if (!STEAM_ENABLED.Value)
        {
            return;
        }

        var view = InstantiateView("SteamAchievementView", achievement) as SteamAchievementView;

        recycleContainer.Add(achievement.Identifier, view);

        view.gameObject.name = achievement.ApiName + ".SteamAchievementView";
        view.gameObject.transform.parent = selfTransform;
    }

    public override void AchievementsRemoved(AchievementViewModel achievement)
    {
        if (!STEAM_ENABLED.Value)
        {
            return;
        }

        recycleContainer.Recycle(achievement.Identifier);
    }
}
