/// <summary>
/// Requests its view model from the container's opponent event notification controller.
/// </summary>
public class OpponentEventNotificationOpenerViewViewBase : OpponentEventNotificationViewBase
{
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<OpponentEventNotificationController>());
	}
}
