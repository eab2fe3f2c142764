/*
 * Shows a concern's icon through a ConcernIconDisplay, next to its numeric value and an optional
 * localized name. Values can be set at once, or tweened with LeanTween, which calls UpdateValue on
 * each tween update with the truncated intermediate value.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// Concern Simple Display
	/// </summary>
	public class ConcernSimpleDisplay : MonoBehaviour
	{
		[SerializeField]
		private ConcernIconDisplay concernIconDisplay;
		[SerializeField]
		private Text valueLabel;
		[Tooltip("This is optional")]
		[SerializeField]
		private Text nameLabel;
		
		private void Awake()
		{
			Assertion.AssertNotNull(concernIconDisplay);
			Assertion.AssertNotNull(valueLabel);
		}

		public void DisplayAsEmpty()
		{
			concernIconDisplay.DisplayAsEmpty();
			valueLabel.text = "0";
			if (nameLabel != null)
			{
				nameLabel.text = "?";
			}
		}
		
		public void UpdateDisplay(string concernName, int newValue)
		{
			UpdateIcon(concernName);
			UpdateValue(newValue);
			
			if (nameLabel != null)
			{
				// The translation key is the concern name under the Concerns/ path.
				nameLabel.text = LocalizationCenter.GetTranslation("Concerns/" + concernName);
			}
		}

		public void AnimateDisplay(string concernName, int from, int to, float duration)
		{
			UpdateIcon(concernName);
			
			// The cast truncates, so 9.8 displays as 9. The icon is set once before the tween
			// starts and is not animated.
			LeanTween.value(gameObject, (float tweenValue) => UpdateValue((int) tweenValue),
			                from, to, duration)
			    .setEase(LeanTweenType.easeOutQuad);
		}
		
		private void UpdateIcon(string concernName)
		{
			concernIconDisplay.UpdateDisplay(concernName);
		}
		
		private void UpdateValue(int newValue)
		{
			valueLabel.text = newValue.ToString();
		}
	}
}
