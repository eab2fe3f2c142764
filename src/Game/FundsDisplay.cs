/*
 * Shows a funds amount as a markup icon prefix plus a comma-separated number. The value can be set
 * directly or tweened with easeOutQuad between two values.
 */
using Common;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	class FundsDisplay : MonoBehaviour 
	{
		[SerializeField] private Text fundsLabel = null;

		void Awake()
		{
			Assertion.AssertNotNull(fundsLabel);
		}

		public void UpdateDisplay(int fundsAmount)
		{
			UpdateLabel(fundsAmount);
		}

		/// <summary>
		/// Both ends are cast to float for LeanTween.value. Each step truncates back to int before
		/// display.
		/// </summary>
		public void AnimateDisplay(int from, int to, float duration)
		{
			LTDescr animation = LeanTween.value(this.gameObject, ( tweenValue) => 
			    { 
				UpdateLabel((int)tweenValue);
			}, (float)from, (float)to, duration)
				.setEase(LeanTweenType.easeOutQuad);
		}

		private void UpdateLabel(int fundsAmount)
		{
			fundsLabel.text = "<a name=\"Funds\"><quad class=\"funds\"></a> " + TextUtils.AsCommaSeparated(fundsAmount);
		}
	}
}
