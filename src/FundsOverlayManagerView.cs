/*
 * Keeps one FundsOverlayView per district on the current map and switches a funds overlay on and
 * off. An added district gets a hidden overlay view that is handed to the district overlay UI; a
 * removed district's view is found by identifier and recycled. The open and close signals set
 * opened, send this object as visitor to the district island views so Visit recolours each island,
 * and then show or hide all overlay views.
 */
using System.Collections.Generic;
using Common;
using UnityEngine;
using Common.Signal;
using Common.Utils;
using Game;

public class FundsOverlayManagerView : FundsOverlayManagerViewViewBase, IVisitor<DistrictIslandView> {
	private const string FUNDS_OVERLAY_VIEW_PREFAB = "FundsOverlayView";

	private bool opened;

	[SerializeField]
	private Color[] colors;

	private SimpleList<FundsOverlayView> fundsViews = new SimpleList<FundsOverlayView>();

	public override void Awake() {
		base.Awake();
		// Visit indexes colors by effect + 2, so five entries cover effects from -2 to 2.
		Assertion.Assert(colors.Length == 5);

		GameSignals.OPEN_FUNDS_OVERLAY.AddListener(OpenViews);
		GameSignals.CLOSE_FUNDS_OVERLAY.AddListener(CloseViews);
	}

	public override void OnDestroy() {
		base.OnDestroy();
		GameSignals.OPEN_FUNDS_OVERLAY.RemoveListener(OpenViews);
		GameSignals.CLOSE_FUNDS_OVERLAY.RemoveListener(CloseViews);
	}

	public override void CurrentMapDistrictsAdded(DistrictViewModel district) {
		var view = InstantiateView(FUNDS_OVERLAY_VIEW_PREFAB, district) as FundsOverlayView;
		view.gameObject.name = district.Identifier + ".FundsOverlayView";

		Signal signal = GameSignals.ADD_DISTRICT_OVERLAY_UI;
		signal.ClearParameters();
		signal.AddParameter("UiElement", view.gameObject);
		signal.Dispatch();
		
		// New views start hidden; only OpenViews shows them.
		view.Hide();
		fundsViews.Add(view);
	}

	public override void CurrentMapDistrictsRemoved(DistrictViewModel item) {
		FundsOverlayView view = FindView(item.Identifier);
		fundsViews.Remove(view);
		view.Recycle();
	}

	/// <summary>
	/// Linear search that returns the first view for the district, or null if none matches.
	/// </summary>
	private FundsOverlayView FindView(string districtId) {
		for (int i = 0; i < fundsViews.Count; i++) {
			if (fundsViews[i].District.Identifier.Equals(districtId)) {
				return fundsViews[i];
			}
		}
		return null;
	}

	private void OpenViews(ISignalParameters parameters) {
		// Set before the traversal because Visit reads it to pick the coloured or the textured
		// look.
		opened = true;

		TraverseDistrictViews();

		for (int i = 0; i < fundsViews.Count; i++) {
			fundsViews[i].Show();
		}

		GameSignals.TUTORIAL_OVERLAY.Dispatch();
	}


	private void CloseViews(ISignalParameters parameters) {
		opened = false;

		TraverseDistrictViews();

		for (int i = 0; i < fundsViews.Count; i++) {
			fundsViews[i].Hide();
		}
	}

	private void TraverseDistrictViews() {
		Signal signal = GameSignals.TRAVERSE_DISTRICT_ISLAND_VIEWS;
		signal.ClearParameters();
		signal.AddParameter("Visitor", this);
		signal.Dispatch();
	}

	//visit the district island views
	public void Visit(DistrictIslandView view) {
		if (opened) {
			CandidateViewModel player = DistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate; 
			DistrictViewModel districtViewModel = view.Identifier.GetDistrictViewModel();
			
			FundsViewModel districtFunds = districtViewModel.FindFunds(player.Identifier);
			ReputationViewModel districtReputation = districtViewModel.FindReputation(player.Identifier);
			PatronViewModel districtPatron = districtViewModel.FindPatronByType(PatronType.Funds);

			RelationshipViewModel relationship = districtPatron.FindRelationship(player.Identifier);

			// Sum of the player's RAISE_FUNDS_RESULT bonus rates, fed into the expected-funds
			// estimate together with the district's funds, the player's reputation there and the
			// funds patron's relationship value.
			float totalBonus = CandidateBonusController.GetTotalBonusRate(player.Bonuses, CandidateBonusType.RAISE_FUNDS_RESULT);

			int expectedFunds = RaiseFundsController.ComputeExpectedFunds(districtFunds, districtReputation.Value, relationship.Value, totalBonus);
			int effect = RaiseFundsView.ResolveFundsEffect(expectedFunds);
			// Shifts the effect to an array index: an effect of -1 selects colors[1], and an
			// effect of 2 selects colors[4].
			int offsetIndex = effect + 2;

			view.ShowAsColored(colors[offsetIndex]);
			view.ShowPlainBorder(ColorUtils.WHITE);
		} else {
			view.ShowAsTextured();
			view.ShowBorderDueToReputation();
		}
	}
}
