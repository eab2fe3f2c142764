using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A row of the events menu: an event's id and header; clicking it loads the event when its district is on the map.
	public class EventRowEntry : MonoBehaviour
	{
		[SerializeField]
		private Button button;

		public string EventId { get; private set; }

		public string Header { get; private set; }

		public string Text { get; private set; }

		private string targetDistrict;

		public void Init(EventData eventData)
		{
			EventId = eventData.EventId;
			Header = eventData.Header;
			Text = eventData.Text;
			targetDistrict = EventsSystemController.TargetDistrict(eventData);
			button.GetComponent<Text>().text = EventId + ": " + Header;
			button.onClick.AddListener(Load);
		}

		private void Load()
		{
			// An event whose district is not on this map is locked: it does not open.
			if (CoreUtils.GetDistrictIslandView(targetDistrict) == null)
			{
				return;
			}
			Signal signal = GameSignals.LOAD_EVENT;
			signal.ClearParameters();
			signal.AddParameter("EventId", EventId);
			signal.Dispatch();
		}
	}
}
