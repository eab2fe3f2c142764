/*
 * Shows the command point total as a markup icon prefix plus a comma-separated number. The value
 * can be set at once or tweened between two values.
 */
using Common;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	class CommandPointsDisplay : MonoBehaviour 
	{
		[SerializeField] private Text label = null;

		void Awake()
		{
			Assertion.AssertNotNull(label);
		}

		public void UpdateDisplay(int cpAmount)
		{
			UpdateLabel(cpAmount);
		}

		/// <summary>
		/// LeanTween eases from from to to over duration. Each step truncates the value, so 37.8
		/// shows as 37.
		/// </summary>
		public void AnimateDisplay(int from, int to, float duration)
		{
			LTDescr animation = LeanTween.value(this.gameObject, (tweenValue) =>
			                 			{
				UpdateLabel((int)tweenValue);
			}, from, to, duration)
				.setEase(LeanTweenType.easeOutQuad);
		}

		private void UpdateLabel(int amount)
		{
			label.text = "<a name=\"CommandPoints\"><quad class=\"commandpoints\"></a> " + TextUtils.AsCommaSeparated(amount);
		}
	}
}
