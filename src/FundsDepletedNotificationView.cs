/*
 * Detail window for a funds-depleted notification: on SHOW_FUNDS_DEPLETED_NOTIFICATION_DETAILS it
 * takes the view model from the signal, writes the district name into the translated
 * "FundsDepletedText" template, updates the district icon and then shows the window.
 */
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class FundsDepletedNotificationView : FundsDepletedNotificationViewViewBase {
	[SerializeField]
	private DistrictSmallIconDisplay districtDisplay;

	[SerializeField]
	private NotificationWindowBehaviour behaviour;

	[SerializeField]
	private Text notificationText;

	public override void Awake() {
		base.Awake();
		Assertion.AssertNotNull(behaviour);
		Assertion.AssertNotNull(notificationText);
		Assertion.AssertNotNull(districtDisplay);

		GameSignals.SHOW_FUNDS_DEPLETED_NOTIFICATION_DETAILS.AddListener(ShowFundDepletionDetails);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.SHOW_FUNDS_DEPLETED_NOTIFICATION_DETAILS.RemoveListener(ShowFundDepletionDetails);
	}

	private void ShowFundDepletionDetails(ISignalParameters parameters) {
		// The opener stores the model under this key; the as cast leaves model null if the value
		// is absent or of another type.
		FundsDepletedNotificationViewModel model = parameters.GetParameter("FundsDepeletedNotificationViewModel") as FundsDepletedNotificationViewModel;

		UpdateDisplay(model);

		// Content is filled in before Show, so the window opens with it.
		behaviour.Show();
	}

	private void UpdateDisplay(FundsDepletedNotificationViewModel model) {
		DistrictViewModel district = model.DistrictId.GetDistrictViewModel();

		string notificationTextTemplate = LocalizationCenter.GetTranslation("FundsDepletedText");
		notificationText.text = string.Format(notificationTextTemplate, district.LocalizedName);
		districtDisplay.UpdateDisplay(district.Identifier);
	}
}
