/*
 * Scales an orthographic camera's size once in Start, using the screen's dimensions and a target
 * resolution.
 */
using UnityEngine;

namespace Game {
	internal class FixedAspectRatioEnforcer : MonoBehaviour {
		#region private properties
		[SerializeField]
		private Camera referenceCamera;

		[SerializeField]
		private int targetScreenWidth = 1366;

		[SerializeField]
		private int targetScreenHeight = 768;
		#endregion

		#region private methods
		private void Awake() {
			Assertion.Assert(targetScreenWidth > 0);
			Assertion.Assert(targetScreenHeight > 0);

			Assertion.AssertNotNull(referenceCamera);
		}

		private void Start() {
			float screenAspectRatio = (float)Screen.width / (float)Screen.height;
			float targetAspectRatio = (float)targetScreenWidth / (float)targetScreenHeight;
			float modifier = screenAspectRatio / targetAspectRatio;

			float adjustedHeight = (Screen.height * modifier);

			// The terms cancel to targetScreenWidth / Screen.width. A 1366-wide screen keeps the
			// size, and a 1024-wide screen enlarges it by about 1.33, which keeps the visible
			// world width the same.
			float size = targetScreenHeight / adjustedHeight;

			referenceCamera.orthographicSize = referenceCamera.orthographicSize * size;
		}
		#endregion
	}
}
