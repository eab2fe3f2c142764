/*
 * Shows a button over a district's island when SHOW_EVENT_BUTTON arrives with a "DistrictId",
 * labelled with the translated word for event and that district's localized name. It hides the
 * button on HIDE_EVENT_BUTTON, and a click dispatches OPEN_EVENT_WINDOW.
 */
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// The button over the district of the player's event: it opens the event window.
	public class EventButton : MonoBehaviour
	{
		[SerializeField]
		private Button button;

		private void Awake()
		{
			button.onClick.AddListener(GameSignals.OPEN_EVENT_WINDOW.Dispatch);
			GameSignals.SHOW_EVENT_BUTTON.AddListener(Show);
			GameSignals.HIDE_EVENT_BUTTON.AddListener(Hide);
			// Starts hidden, so nothing shows until the first SHOW_EVENT_BUTTON.
			button.gameObject.SetActive(false);
		}

		private void OnDestroy()
		{
			// The signals are static and outlive this component, so both handlers are detached
			// here; otherwise a later dispatch would reach a destroyed object.
			GameSignals.SHOW_EVENT_BUTTON.RemoveListener(Show);
			GameSignals.HIDE_EVENT_BUTTON.RemoveListener(Hide);
		}

		private void Show(ISignalParameters parameters)
		{
			// The dispatcher must have added "DistrictId" as a string, and the cast fails on any
			// other type.
			string districtId = (string)parameters.GetParameter("DistrictId");
			button.transform.position = CoreUtils.GetDistrictIslandView(districtId).transform.position;
			button.GetComponent<Text>().text = LocalizationCenter.GetTranslation("Event") + " " + districtId.GetDistrictViewModel().LocalizedName;
			button.gameObject.SetActive(true);
		}

		private void Hide(ISignalParameters parameters)
		{
			button.gameObject.SetActive(false);
		}
	}
}
