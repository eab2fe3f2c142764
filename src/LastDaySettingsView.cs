/*
 * Last-day settings panel. Each added district gets a panel built from its first last-day action
 * and placed under the container, and a removed district's panels are destroyed. Each of these
 * changes, and each change of player or AI, refreshes the two reputation labels. The Go button
 * runs StartElection, and its completion clears all dialogs and opens the election panel.
 */
using System.Linq;
using Common;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class LastDaySettingsView : LastDaySettingsViewViewBase {
	private const string LAST_DAY_DISTRICT_VIEW = "LastDayAction";
	private const string LAST_DAY_DISTRICT_PREFAB_NAME = "LastDayActionPanel";
	
	[SerializeField]
	private Text playerReputationLabel;
	
	[SerializeField]
	private Text aiReputationLabel;

	[SerializeField]
	private Transform lastDayDistrictContainer;

	private CandidateViewModel player;
	private CandidateViewModel ai;

	private DistrictViewModel[] districts;

	public LastDaySettingsView() {

	}

	public override void DistrictsAdded(DistrictViewModel district) {
		base.DistrictsAdded(district);
		UpdateReputationLabel();

		// The panel's view model is the district's first last-day action, which DistrictsRemoved
		// later matches to find this panel.
		LastDayDistrictView lastDayDistrictPanel = (LastDayDistrictView) InstantiateView(LAST_DAY_DISTRICT_VIEW, district.LastDayActions.ElementAt(0));
		RectTransform rectTransform = lastDayDistrictPanel.GetComponent<RectTransform>();
		rectTransform.localScale = new Vector3(1, 1, 1);
		lastDayDistrictPanel.transform.SetParent(lastDayDistrictContainer);
		// The panel is readied only after it has been scaled and parented.
		lastDayDistrictPanel.ExecuteReady();
	}

	public override void DistrictsRemoved(DistrictViewModel district) {
		base.DistrictsRemoved(district);
		// The district's panel was built from its last-day action, still in place.
		for(int i = lastDayDistrictContainer.childCount - 1; i >= 0; --i) {
			LastDayDistrictView panel = lastDayDistrictContainer.GetChild(i).GetComponent<LastDayDistrictView>();
			if(district.LastDayActions.Contains(panel.LastDayAction)) {
				Destroy(panel.gameObject);
			}
		}
		UpdateReputationLabel();
	}

	public override void PlayerChanged(CandidateViewModel value) {
		base.PlayerChanged(value);
		player = value;
		UpdateReputationLabel();
	}

	public override void AIChanged(CandidateViewModel value) {
		base.AIChanged(value);
		ai = value;
		UpdateReputationLabel();
	}

	public void OnClickGo() {
		ExecuteStartElection();
	}

	public override void StartElectionExecuted() {
		GameSignals.CLEAR_ALL_DIALOG.Dispatch();
		GameSignals.OPEN_ELECTION_PANEL.Dispatch();
	}

	private void UpdateReputationLabel() {
		if(player != null) {
			// Each label updates only once its candidate is set, and it shows the tallied total as
			// a percentage, so 52 becomes "52%".
			playerReputationLabel.text = LastDaySettings.TallyTotalReputation(player.Identifier).Value.ToString() + "%";
		}

		if(ai != null) {
			aiReputationLabel.text = LastDaySettings.TallyTotalReputation(ai.Identifier).Value.ToString() + "%";
		}
	}
}
