using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A row of the events menu: an event's id and header; clicking it loads the event.
	public class EventRowEntry : MonoBehaviour
	{
		[SerializeField]
		private Button button;

		public string EventId { get; private set; }

		public string Header { get; private set; }

		public string Text { get; private set; }

		public void Init(EventData eventData)
		{
			EventId = eventData.EventId;
			Header = eventData.Header;
			Text = eventData.Text;
			button.GetComponent<Text>().text = EventId + ": " + Header;
			button.onClick.AddListener(Load);
		}

		private void Load()
		{
			Signal signal = GameSignals.LOAD_EVENT;
			signal.ClearParameters();
			signal.AddParameter("EventId", EventId);
			signal.Dispatch();
		}
	}
}
