


/// <summary>
/// Abstract view base tied to AchievementCenterViewModel: it asks the container for an
/// AchievementCenterController to create its model, sets no model fields from the inspector, and
/// forwards a string argument to the model's PrepareAchievements command.
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class AchievementCenterViewBase : ViewBase {
	public override System.Type ViewModelType { get { return typeof(AchievementCenterViewModel); } }
	public AchievementCenterViewModel AchievementCenter {
		get { return (AchievementCenterViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<AchievementCenterController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
	}

	public virtual void ExecutePrepareAchievements(string arg) {
		ExecuteCommand<string>(AchievementCenter.PrepareAchievements, arg);
	}
		
}
