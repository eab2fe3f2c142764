/// <summary>
/// Leaves action notification initialization empty, adding nothing to the generated base.
/// </summary>
public class ActionNotificationController : ActionNotificationControllerBase
{

	#region Methods
	
	public override void InitializeActionNotification(ActionNotificationViewModel actionNotification)
	{
	}
	
	#endregion
}
