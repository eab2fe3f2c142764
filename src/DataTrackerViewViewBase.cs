/// <summary>
/// Its view model comes from the container's model center controller.
/// </summary>
public class DataTrackerViewViewBase : ModelCenterViewBase
{
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ModelCenterController>());
	}
}
