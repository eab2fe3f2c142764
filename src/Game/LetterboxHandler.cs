/*
 * Sizes the top and bottom bars once in Awake so that the area between them has the target aspect
 * ratio across mainRect's width.
 */
using UnityEngine;

namespace Game {
	internal class LetterboxHandler : MonoBehaviour {
		#region private properties
		[SerializeField]
		private RectTransform mainRect;

		[SerializeField]
		private RectTransform topBox;

		[SerializeField]
		private RectTransform bottomBox;

		[SerializeField]
		private float targetAspectRatio = (16.0f / 9.0f);
		#endregion

		#region private methods
		private void Awake() {
			Assertion.AssertNotNull(mainRect);
			Assertion.AssertNotNull(topBox);
			Assertion.AssertNotNull(bottomBox);

			// The height the full width would have at the target ratio; a 1920×1200 rect at 16:9
			// gives 1080, which leaves 120 and makes each bar 60.
			float trueHeight = (mainRect.rect.width / targetAspectRatio);
			float availableHeight = mainRect.rect.height - trueHeight;

			if(availableHeight > 0.0f) {
				float boxHeight = (availableHeight * 0.5f);

				topBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, boxHeight);
				bottomBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, boxHeight);
			} else {
				topBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0.0f);
				bottomBox.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 0.0f);
			}
		}
		#endregion
	}
}
