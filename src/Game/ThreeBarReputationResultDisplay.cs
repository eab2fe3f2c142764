/*
 * Init draws the current counts and a label of each candidate's signed change. It starts a
 * countdown only if AutoRecycle is already set. Update ticks that countdown and kills the
 * SwarmItem once it runs out.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A district's reputations after a change, on three bars, with each candidate's voters won or lost; recycled after a while when asked to.
	[RequireComponent(typeof(SwarmItem))]
	public class ThreeBarReputationResultDisplay : MonoBehaviour
	{
		[SerializeField]
		private ThreeBarReputationDisplay reputationDisplay;

		[SerializeField]
		private Text changeLabel;

		[SerializeField]
		private float waitBeforeKillDuration = 2f;

		private CountdownTimer timer;

		public bool AutoRecycle { get; set; }

		public void Init(DistrictViewModel district, int candidate1Previous, int candidate1Current, int candidate2Previous, int candidate2Current)
		{
			reputationDisplay.UpdateDisplay(candidate1Current, candidate2Current, district.Population);
			// Each change is current minus previous, so a candidate going from 1,500 down to 1,300
			// shows a change of -200.
			changeLabel.text = string.Format("{0}: {1} {2}", district.LocalizedName, TextUtils.AsSignedText(candidate1Current - candidate1Previous), TextUtils.AsSignedText(candidate2Current - candidate2Previous));
			// AutoRecycle is read only here, so it must be set before Init; setting it later has
			// no effect until the next Init.
			timer = AutoRecycle ? new CountdownTimer(waitBeforeKillDuration, "WorldTime") : null;
		}

		public void Recycle()
		{
			GetComponent<SwarmItem>().Kill();
		}

		private void Update()
		{
			if (timer == null)
			{
				return;
			}
			timer.Update();
			if (timer.HasElapsed())
			{
				// Clearing the timer first stops Recycle from running again on later frames.
				timer = null;
				Recycle();
			}
		}
	}
}
