/*
 * Holds achievement setup for the generated controller base. Its one working helper copies name,
 * description, max value and API name onto an achievement view model.
 */
using Common;
using Game;
using Mono.Data.Sqlite;

public class AchievementController : AchievementControllerBase
{
	public override void InitializeAchievement(AchievementViewModel achievement)
	{
	}

	public static void UpdateAchievement(AchievementViewModel achievement, string name, string description, int display, int maxValue, string apiName)
    {
        achievement.Name = name;
        achievement.Description = description;
        achievement.MaxValue = maxValue;
        achievement.ApiName = apiName;
    }
}
