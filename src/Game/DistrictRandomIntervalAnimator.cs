/*
 * After game setup finishes, waits a random interval, plays one randomly chosen district structure
 * for animationTime seconds, then draws a new interval and repeats. The same timer object is
 * reused across cycles. Update does nothing until the first GAME_SETUP_FINISHED signal arrives.
 */
using Common;
using Common.Signal;
using System.Collections;
using UnityEngine;

namespace Game
{
	/// <summary>
	/// District random interval animator
	/// - <c>DistrictRandomIntervalAnimator</c> updates the districts based on
	/// a random time interval to cycle selecting a district structure to
	/// play its animation.
	/// </summary>
	public class DistrictRandomIntervalAnimator : MonoBehaviour
	{
		[SerializeField]
		private DistrictStructure[] districtStructures;

		[SerializeField]
		private int minimumTime;
		[SerializeField]
		private int maximumTime;
		[SerializeField]
		private int animationTime;

		private CountdownTimer timer;
		private bool triggerTimer;
		private DistrictStructure lastSelected;

		private void Awake()
		{
			Assertion.Assert(districtStructures.Length > 0);
			Assertion.Assert(minimumTime <= maximumTime);
			Assertion.Assert(true);
			if (animationTime >= minimumTime - 1)
			{
				Debug.LogWarning("Watch out! DistrictRandomIntervalAnimator has animationTime > minimumTime! Might be best to give it some leeway to animate.");
			}
			GameSignals.GAME_SETUP_FINISHED.AddListener(LoadAnimatorTimer);
		}

		private void OnDestroy()
		{
			triggerTimer = false;
			GameSignals.GAME_SETUP_FINISHED.RemoveListener(LoadAnimatorTimer);
		}

		private void LoadAnimatorTimer(ISignalParameters parameters)
		{
			if (timer == null)
			{
				// Random.Range on ints excludes its upper bound, so the +1 makes maximumTime
				// reachable; with min 3 and max 5 it picks 3, 4 or 5.
				timer = new CountdownTimer (Random.Range (minimumTime, maximumTime + 1));
			}
			else
			{
				timer.SetCountdownTime (Random.Range (minimumTime, maximumTime + 1));
				timer.Reset();
			}
			triggerTimer = true;
		}

		private void Update()
		{
			if (!triggerTimer)
			{
				return;
			}

			timer.Update();
			if (timer.HasElapsed ())
			{
				int index = Random.Range(0, districtStructures.Length);
				lastSelected = districtStructures [index];
				// Started by name. The structure is picked before the timer is reloaded, and the
				// same structure may be picked twice in a row.
				StartCoroutine ("PlayStructureForACycle");
				LoadAnimatorTimer (null);
			}
		}

		private IEnumerator PlayStructureForACycle()
		{
			// The choice is copied at the start, so a later pick cannot swap out the structure
			// this coroutine stops; a structure that is already animating is left alone.
			DistrictStructure structure = lastSelected;
			if (structure == null)
			{
				yield break;
			}

			if (!structure.IsAnimating())
			{
				structure.Play();
				yield return new WaitForSeconds(animationTime);
				structure.Stop();
			}

			yield break;
		}
	}
}
