/*
 * Listens to SHOW_ACHIEVEMENT_NOTIFICATION_DETAILS from Awake until OnDestroy. Each dispatch reads
 * the notification view model from the parameters, formats the translated "AchievementText" with
 * its achievement id and shows the window.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

// The details of a achievement notification, filled from the opener that was clicked.
public class AchievementNotificationView : AchievementNotificationViewViewBase {
	[SerializeField]
	private NotificationWindowBehaviour behaviour;
	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		GameSignals.SHOW_ACHIEVEMENT_NOTIFICATION_DETAILS.AddListener(ShowDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_ACHIEVEMENT_NOTIFICATION_DETAILS.RemoveListener(ShowDetails);
	}

	private void ShowDetails(ISignalParameters parameters) {
		// With "as", a missing or wrongly typed parameter yields null, and the next line then
		// throws NullReferenceException.
		AchievementNotificationViewModel model = parameters.GetParameter("AchievementNotificationViewModel") as AchievementNotificationViewModel;
		notificationText.text = string.Format(LocalizationCenter.GetTranslation("AchievementText"), model.AchievementId);
		behaviour.Show();
	}
}
