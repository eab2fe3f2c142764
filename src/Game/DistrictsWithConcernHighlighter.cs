/*
 * Asks for the districts tied to the concern chosen in the concern selector to be highlighted, by
 * dispatching that concern's Id on a shared signal.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	public class DistrictsWithConcernHighlighter : MonoBehaviour
	{
		[SerializeField]
		private Toggle toggle;

		[SerializeField]
		private ConcernSelector concernSelector;

		private void Awake()
		{
			Assertion.AssertNotNull(toggle);
			Assertion.AssertNotNull(concernSelector);

			GameSignals.SELECTED_PLATFORM_CHANGED.AddListener(OnPlatformChanged);
		}

		private void OnDestroy()
		{
			GameSignals.SELECTED_PLATFORM_CHANGED.RemoveListener(OnPlatformChanged);
		}

		/// <summary>
		/// The property can only be set, and only true triggers a highlight; setting false does
		/// nothing.
		/// </summary>
		public bool ToggleValue
		{
			set
			{
				if (value)
				{
					HighlightDistricts();
				}
			}
		}

		public void HighlightDistricts()
		{
			var signal = GameSignals.HIGHLIGHT_DISTRICTS_WITH_CONCERN;
			signal.AddParameter("ConcernName", concernSelector.SelectedConcern.Id);
			signal.Dispatch();
		}

		private void OnPlatformChanged(Common.Signal.ISignalParameters parameters)
		{
			// When the platform changes, the highlight is sent again only while the toggle is on,
			// so an active highlight is refreshed.
			if (toggle.isOn)
			{
				HighlightDistricts();
			}
		}
	}
}
