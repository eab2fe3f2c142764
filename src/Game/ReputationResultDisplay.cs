/*
 * Shows the outcome of an action on a district: an avatar, the action text, the district icon, a
 * signed reputation delta, and a three-bar display. The bars animate both candidates from their
 * previous to their current reputation. Init fills the views and starts a small state machine.
 * AnimateBar interpolates over animationDuration, WaitBeforeKill holds for waitBeforeKillDuration,
 * and CheckAutoRecycle then either kills the SwarmItem or moves to Wait. Unity's Update drives the
 * machine each frame.
 */
using UnityEngine;
using UnityEngine.UI;

using Common;
using Common.Fsm;
using Common.Fsm.Action;
using Common.Query;

using Game;

namespace Game
{
	/// <summary>
	/// Both recycle paths call Kill on this SwarmItem, so it must be present.
	/// </summary>
	[RequireComponent(typeof(SwarmItem))]
	public class ReputationResultDisplay : MonoBehaviour
	{
		/// <summary>
		/// Event and state names used by the transitions below; FINISHED is sent both by the bar
		/// animation and by the timed wait.
		/// </summary>
		private const string ANIMATE_BAR = "AnimateBar";
		private const string FINISHED = "Finished";
		private const string YES = "Yes";
		private const string NO = "No";

		[SerializeField]
		private IconDisplay staffDisplay;
		[SerializeField]
		private Text actionText;
		[SerializeField]
		private Image districtIcon;
		[SerializeField]
		private ThreeBarReputationDisplay reputationDisplay;
		[SerializeField]
		private Text increaseLabel;

		private Fsm fsm;
		
		private int candidate1From;
		private int candidate1To;
		private int candidate2From;
		private int candidate2To;
		private int population;
		
		[SerializeField]
		private string timeReferenceName = "WorldTime";

		[SerializeField, Tooltip("Recycles the display immediately after its FSM sequence is done")]
		private bool autoRecycle = true;
		
		[SerializeField]
		private float animationDuration = 0.5f;
		
		[SerializeField]
		private float waitBeforeKillDuration = 2f;

		private CountdownTimer timer;
	
		private SwarmItem swarm;

		void Awake()
		{
			Assertion.AssertNotEmpty(timeReferenceName);
			Assertion.Assert(animationDuration > 0f);
			Assertion.Assert(waitBeforeKillDuration > 0f);

			Assertion.AssertNotNull(staffDisplay);
			Assertion.AssertNotNull(actionText);
			Assertion.AssertNotNull(districtIcon);
			Assertion.AssertNotNull(reputationDisplay);
			Assertion.AssertNotNull(increaseLabel);

			swarm = GetComponent<SwarmItem>();
			Assertion.AssertNotNull(swarm);

			// The timer is built once here, with the animationDuration value current at Awake.
			timer = new CountdownTimer(animationDuration, timeReferenceName);

			PrepareFsm();
		}
		
		public bool AutoRecycle
		{
			get { return autoRecycle; }
			set { autoRecycle = value; }
		}

		private void PrepareFsm()
		{
			// The state machine is named after the GameObject as it is named at Awake.
			fsm = new Fsm(this.gameObject.name + ".SortieResultView");

			FsmState animateBarState = fsm.AddState(ANIMATE_BAR);
			FsmState waitBeforeKillState = fsm.AddState("WaitBeforeKill");
			FsmState checkAutoRecycleState = fsm.AddState("CheckAutoRecycle");
			FsmState recycleState = fsm.AddState("Recycle");
			FsmState waitState = fsm.AddState("Wait");

			// On entry, the timer restarts and the bars snap to the starting values;
			// UpdateBarAnimation then advances them.
			animateBarState.AddAction(new FsmDelegateAction(animateBarState, delegate(FsmState owner)
			{
				timer.Reset();
				reputationDisplay.UpdateDisplay(candidate1From, candidate2From, population);
			}, UpdateBarAnimation, null));

			// Sends FINISHED after waitBeforeKillDuration, measured on the same time reference as
			// the bar timer.
			TimedWaitAction timedWaitAction = new TimedWaitAction(waitBeforeKillState, timeReferenceName, FINISHED);
			timedWaitAction.Init(waitBeforeKillDuration);
			waitBeforeKillState.AddAction(timedWaitAction);

			checkAutoRecycleState.AddAction(new FsmDelegateAction(checkAutoRecycleState, delegate(FsmState owner)
			{
				if (autoRecycle)
				{
					owner.SendEvent(YES);
				}
				else
				{
					// The Wait state has no actions or transitions, so a display that does not
					// auto recycle stays shown until Recycle is called.
					owner.SendEvent(NO);
				}
			}));

			recycleState.AddAction(new FsmDelegateAction(recycleState, delegate(FsmState owner)
			{
				swarm.Kill();
			}));

			animateBarState.AddTransition(FINISHED, waitBeforeKillState);
			waitBeforeKillState.AddTransition(FINISHED, checkAutoRecycleState);
			checkAutoRecycleState.AddTransition(YES, recycleState);
			checkAutoRecycleState.AddTransition(NO, waitState);
		}

		private void UpdateBarAnimation(FsmState owner)
		{
			timer.Update();
			if (timer.HasElapsed())
			{
				// The last step sets the exact target values, because the lerp below truncates to
				// int.
				reputationDisplay.UpdateDisplay(candidate1To, candidate2To, population);

				owner.SendEvent(FINISHED);
				return;
			}

			// For example, going from 100 to 200 at ratio 0.25 shows 125. Mathf.Lerp clamps the
			// ratio to 0..1.
			int candidate1Value = (int)Mathf.Lerp(candidate1From, candidate1To, timer.GetRatio());
			int candidate2Value = (int)Mathf.Lerp(candidate2From, candidate2To, timer.GetRatio());

			reputationDisplay.UpdateDisplay(candidate1Value, candidate2Value, population);
		}

		public void Init(DistrictViewModel district, int reputationDelta, string text, string characterAvatar)
		{
			staffDisplay.UpdateDisplay(characterAvatar);

			actionText.text = text;

			var query = QuerySystem.Start("GetSmallDistrictIconSprite");
			query.AddParameter("Name", district.Identifier);
			districtIcon.sprite = QuerySystem.Complete<Sprite>(query);

			ReputationViewModel reputation1 = district.ReputationCollection[0];
			// The district's PreviousValue and Value become the animation's start and end, so both
			// must already reflect the change being shown.
			candidate1From = reputation1.PreviousValue;
			candidate1To = reputation1.Value;

			ReputationViewModel reputation2 = district.ReputationCollection[1];
			candidate2From = reputation2.PreviousValue;
			candidate2To = reputation2.Value;
			population = district.Population;

			// Negative deltas already carry their minus sign; zero and positive deltas get a plus,
			// so zero is shown with a leading plus.
			if (reputationDelta < 0)
			{
				increaseLabel.text = reputationDelta.AsCommaSeparated();
			}
			else
			{
				increaseLabel.text = "+" + reputationDelta.AsCommaSeparated();
			}

			// Init must run after Awake, because the state machine and the timer are created
			// there.
			fsm.Start(ANIMATE_BAR);
		}

		void Update()
		{
			fsm.Update();
		}

		public void Recycle()
		{
			this.swarm.Kill();
		}
	}
}
