/*
 * Connects game signals to the decay manager: END_OF_WEEK runs the decay and
 * CLEAR_REPUTATION_DECAY_ITEMS empties its item list. The listeners are added in Awake and removed
 * in OnDestroy, so the view reacts only while it exists. ApplyDecay takes a snapshot of the
 * reputations, runs the decay, compares, and sends one result signal per district that changed.
 */
using Common.Signal;
using Game;

// At each week's end the reputations decay; each district that lost voters shows both candidates' before and after until the screen is closed.
public class ReputationDecayManagerView : ReputationDecayManagerViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.END_OF_WEEK.AddListener(ApplyDecay);
		GameSignals.CLEAR_REPUTATION_DECAY_ITEMS.AddListener(ClearDecay);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.END_OF_WEEK.RemoveListener(ApplyDecay);
		GameSignals.CLEAR_REPUTATION_DECAY_ITEMS.RemoveListener(ClearDecay);
	}

	private void ApplyDecay(ISignalParameters parameters)
	{
		var districts = ReputationDecayManager.ModelCenter.DistrictsManager.CurrentMapDistricts;
		// Taken before the decay: entries 0 and 1 of each district's ReputationCollection, sent
		// later as candidate 1 and candidate 2, so every district needs at least two.
		int[][] before = new int[districts.Count][];
		for (int i = 0; i < districts.Count; ++i)
		{
			before[i] = new[] { districts[i].ReputationCollection[0].Value, districts[i].ReputationCollection[1].Value };
		}
		// The manager's decay command runs between the snapshot and the comparison.
		ExecuteApplyReputationDecay();
		for (int i = 0; i < districts.Count; ++i)
		{
			DistrictViewModel district = districts[i];
			// A district where neither value changed sends nothing, for instance when both
			// candidates had staff there or fewer than 10 voters.
			if (before[i][0] == district.ReputationCollection[0].Value && before[i][1] == district.ReputationCollection[1].Value)
			{
				continue;
			}
			Signal signal = GameSignals.SHOW_THREE_BAR_REPUTATION_RESULT;
			// The same signal object is reused, so its parameters are cleared first or those of
			// the previous district would be carried along.
			signal.ClearParameters();
			signal.AddParameter("WorldPosition", CoreUtils.GetDistrictIslandView(district.Identifier).transform.position);
			signal.AddParameter("District", district);
			signal.AddParameter("AutoRecycle", false);
			signal.AddParameter("Candidate1PreviousReputation", before[i][0]);
			signal.AddParameter("Candidate1CurrentReputation", district.ReputationCollection[0].Value);
			signal.AddParameter("Candidate2PreviousReputation", before[i][1]);
			signal.AddParameter("Candidate2CurrentReputation", district.ReputationCollection[1].Value);
			signal.Dispatch();
		}
	}

	private void ClearDecay(ISignalParameters parameters)
	{
		ExecuteClearDecayItems();
	}
}
