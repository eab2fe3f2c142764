


/// <summary>
/// Abstract view base typed to EnemyActionNotificationViewModel; it creates the model through a
/// container-resolved controller and copies no inspector values into it, leaving
/// InitializeViewModel empty.
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class EnemyActionNotificationViewBase : ViewBase {
	public override System.Type ViewModelType { get { return typeof(EnemyActionNotificationViewModel); } }
	public EnemyActionNotificationViewModel EnemyActionNotification {
		get { return (EnemyActionNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<EnemyActionNotificationController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
	}

		
}
