/// <summary>
/// Leaves achievement notification initialization empty, adding nothing to the generated base
/// controller.
/// </summary>
public class AchievementNotificationController : AchievementNotificationControllerBase
{

	#region Methods
	
	public override void InitializeAchievementNotification(AchievementNotificationViewModel achievementNotification)
	{
	}
	
	#endregion
}
