/*
 * Lowers camera colour saturation as corruption grows. CORRUPTION_CHANGED maps a corruption value
 * onto a saturation between the two constants, and BEGIN_SETUP restores the saturation the effect
 * had at Awake.
 */
using UnityEngine;
using Common.Signal;
using UnityStandardAssets.ImageEffects;

namespace Game {
	internal class CorruptionCameraHandler : MonoBehaviour {
		#region private constants
		private const float MINIMUM_SATURATION = 0.3f;
		private const float MAXIMUM_SATURATION = 1.1f;
		#endregion

		#region private properties
		[SerializeField]
		private ColorCorrectionCurves colorCorrection;

		private float defaultValue;
		#endregion

		#region private methods
		private void Awake() {
			Assertion.AssertNotNull(colorCorrection);

			GameSignals.CORRUPTION_CHANGED.AddListener(OnCorruptionChanged);
			GameSignals.BEGIN_SETUP.AddListener(OnBeginSetup);

			defaultValue = colorCorrection.saturation;
		}

		private void OnDestroy() {
			GameSignals.CORRUPTION_CHANGED.RemoveListener(OnCorruptionChanged);
			GameSignals.BEGIN_SETUP.RemoveListener(OnBeginSetup);
		}

		private void OnCorruptionChanged(ISignalParameters parameters) {
			// Without a VALUE parameter the setting stays at 1.0, which gives the maximum
			// saturation of 1.1.
			float setting = 1.0f;

			if(parameters.HasParameter(SignalParameterKeys.VALUE)) {
				int value = (int)parameters.GetParameter(SignalParameterKeys.VALUE);
				// The larger the value CandidateCorruptionValue returns, the lower the saturation.
				setting -= CandidateController.CandidateCorruptionValue(value);
			}

			colorCorrection.saturation = GetDenormalizedValue(setting);
		}

		private void OnBeginSetup(ISignalParameters parameters) {
			colorCorrection.saturation = defaultValue;
		}

		/// <summary>
		/// Linear map from 0..1 onto 0.3..1.1: 0 gives 0.3, 0.5 gives 0.7 and 1 gives 1.1. Inputs
		/// outside 0..1 go past these limits.
		/// </summary>
		private float GetDenormalizedValue(float value) {
			return (value * (MAXIMUM_SATURATION - MINIMUM_SATURATION)) + MINIMUM_SATURATION;
		}
		#endregion
	}
}
