/*
 * Opener button for one leading notification, pooled as a SwarmItem. Awake gives the opener
 * behaviour callbacks that dispatch show-details and remove signals carrying the notification's
 * view model. Init fills the hover tooltip with the candidate and district names, shows the player
 * or AI icon, updates the avatar background and starts the behaviour; Recycle returns the object
 * to its swarm.
 */
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(SwarmItem))]
public class LeadingNotificationOpenerView : LeadingNotificationOpenerViewViewBase, IRecyclable, Initializable {
	private const string OPENER_HOVER_TOOLTIP = "LeadingNotificationTooltip";

	[SerializeField]
	private NotificationOpenerBehaviour behaviour;
	[SerializeField]
	private HoverTextDispatcher hover;

	[SerializeField]
	private Image buttonIconPlayer;
	[SerializeField]
	private Image buttonIconAI;
	[SerializeField]
	private CandidateAvatarDisplay backgroundUpdater;

	private SwarmItem swarm;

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
		Signal signal = GameSignals.SHOW_LEADING_NOTIFICATION_DETAILS;
		signal.ClearParameters();
		// Any listener for SHOW_LEADING_NOTIFICATION_DETAILS has to read the model under this same
		// key.
		signal.AddParameter("LeadingNotificationViewModel", LeadingNotification);
		signal.Dispatch();
	}

	private void RemoveNotification() {
		Signal signal = GameSignals.REMOVE_LEADING_NOTIFICATION;
		signal.ClearParameters();
		signal.AddParameter("LeadingNotificationViewModel", LeadingNotification);
		signal.Dispatch();
	}

	/// <summary>
	/// LeadingNotification must be set first, since its DistrictId and CandidateId are resolved to
	/// view models here.
	/// </summary>
	public void Init() {
		DistrictViewModel district = LeadingNotification.DistrictId.GetDistrictViewModel();
		CandidateViewModel candidate = LeadingNotification.CandidateId.GetCandidateViewModel();
		string hoverTextTemplate = LocalizationCenter.GetTranslation(OPENER_HOVER_TOOLTIP);
		hover.ExplicitText = string.Format(hoverTextTemplate, candidate.Name, district.LocalizedName);

		// Player icon for the first candidate, AI icon for any other; after Init exactly one of
		// the two is active.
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
