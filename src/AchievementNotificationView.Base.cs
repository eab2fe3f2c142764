/*
 * Abstract view base that builds an AchievementNotificationViewModel through a container-resolved
 * controller and seeds its AchievementId from a hidden inspector field when the model is
 * initialized.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class AchievementNotificationViewBase : ViewBase {

	/// <summary>
	/// Copied into the model's AchievementId in InitializeViewModel; the string is passed through
	/// unchanged, whatever its value.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _AchievementId;
	public override System.Type ViewModelType { get { return typeof(AchievementNotificationViewModel); } }
	public AchievementNotificationViewModel AchievementNotification {
		get { return (AchievementNotificationViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<AchievementNotificationController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((AchievementNotificationViewModel)viewModel);
		model.AchievementId = _AchievementId;
	}

		
}
