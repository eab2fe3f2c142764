/*
 * Opener button for one influential notification, pooled as a SwarmItem. Awake gives the opener
 * behaviour callbacks that dispatch show-details and remove signals carrying the notification's
 * view model. Init writes the candidate and district names into the hover text, picks the player
 * or AI icon, updates the avatar background and starts the behaviour; Recycle returns the object
 * to its swarm.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(SwarmItem))]
public class InfluentialNotificationOpenerView : InfluentialNotificationOpenerViewViewBase, IRecyclable, Initializable {
	private const string OPENER_HOVER_TOOLTIP = "InfluentialNotificationTooltip";

	[SerializeField]
	private NotificationOpenerBehaviour behaviour;
	[SerializeField]
	private HoverTextDispatcher hover;

	private SwarmItem swarm;

	[SerializeField]
	private Image buttonIconPlayer;
	[SerializeField]
	private Image buttonIconAI;
	[SerializeField]
	private CandidateAvatarDisplay backgroundUpdater;

	public override void Awake() {
		base.Awake();

		Assertion.AssertNotNull(behaviour);
		behaviour.Init(ShowDetails, RemoveNotification);

		Assertion.AssertNotNull(hover);
		Assertion.AssertNotNull(buttonIconAI);
		Assertion.AssertNotNull(buttonIconPlayer);
		Assertion.AssertNotNull(backgroundUpdater);

		swarm = GetComponent<SwarmItem>();
		Assertion.AssertNotNull(swarm);
	}

	private void ShowDetails() {
		Signal signal = GameSignals.SHOW_INFLUENTIAL_NOTIFICATION_DETAILS;
		signal.ClearParameters();
		// InfluentialNotificationView reads the model under this same key.
		signal.AddParameter("InfluentialNotificationViewModel", InfluentialNotification);
		signal.Dispatch();
	}

	private void RemoveNotification() {
		Signal signal = GameSignals.REMOVE_INFLUENTIAL_NOTIFICATION;
		signal.ClearParameters();
		signal.AddParameter("InfluentialNotificationViewModel", InfluentialNotification);
		signal.Dispatch();
	}

	public void Init() {
		DistrictViewModel district = InfluentialNotification.DistrictId.GetDistrictViewModel(); 
		CandidateViewModel candidate = InfluentialNotification.CandidateId.GetCandidateViewModel();

		string hoverTextTemplate = LocalizationCenter.GetTranslation(OPENER_HOVER_TOOLTIP);
		// The template gets the candidate name as {0} and the district name as {1}.
		hover.ExplicitText = string.Format(hoverTextTemplate, candidate.Name, district.LocalizedName);

		// After Init exactly one icon is active: the player icon when the candidate is the first
		// candidate, the AI icon otherwise.
		bool showPlayerIcon = candidate.IsFirstCandidate();

		buttonIconPlayer.gameObject.SetActive(showPlayerIcon);
		buttonIconAI.gameObject.SetActive(!showPlayerIcon);
		backgroundUpdater.UpdateDisplay(candidate);

		behaviour.Begin();
	}

	public void Recycle() {
		swarm.Kill();
	}
}
