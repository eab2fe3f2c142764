/*
 * Fills the event window for the current event of the view model given to Init, so Init must run
 * before anything else here. Render sets the header and text from data fetched through the
 * "GetEventData" query. UpdateDisplays shows one button per choice, and UpdateChoices sets each
 * button's visibility, clickability and reason. ShowSelectedChoice locks every button and shows
 * the result. A click dispatches PICK_EVENT_CHOICE with the choice id, and EVENT_DONE dispatches
 * MINIMIZE_EVENT_WINDOW while the window is open.
 */
using Common.Query;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// The event window: the event's header and text, a button for each of its choices (one that cannot be taken tells why), and the result of the choice picked.
	public class EventRenderer : MonoBehaviour, Dialog
	{
		[SerializeField]
		private string dialogId = "EventWindow";

		[SerializeField]
		private GameObject root;

		[SerializeField]
		private Text headerLabel;

		[SerializeField]
		private Text textLabel;

		[SerializeField]
		private Button[] choiceButtons;

		[SerializeField]
		private Text[] reasonLabels;

		[SerializeField]
		private Text resultLabel;

		private EventsSystemViewModel eventsSystem;

		public string DialogId
		{
			get { return dialogId; }
		}

		private void Awake()
		{
			GameSignals.EVENT_DONE.AddListener(CloseWhenShown);
		}

		private void OnDestroy()
		{
			GameSignals.EVENT_DONE.RemoveListener(CloseWhenShown);
		}

		public void Init(EventsSystemViewModel eventsSystem)
		{
			this.eventsSystem = eventsSystem;
			for (int i = 0; i < choiceButtons.Length; ++i)
			{
				// Copies i because a for loop shares one variable; capturing i directly would give
				// every button the final value, choiceButtons.Length.
				int index = i;
				choiceButtons[i].onClick.AddListener(() => Pick(index));
			}
		}

		private EventData CurrentData
		{
			get
			{
				// Queried anew on each read, so it always follows whichever event is current on
				// the view model.
				IQueryRequest request = QuerySystem.Start("GetEventData");
				request.AddParameter("EventId", eventsSystem.CurrentEvent.EventId);
				return QuerySystem.Complete<EventData>(request);
			}
		}

		public void Render()
		{
			EventData data = CurrentData;
			headerLabel.text = data.Header;
			textLabel.text = data.Text;
			// Clears any result text left over from the previous event.
			resultLabel.text = null;
		}

		public void UpdateDisplays()
		{
			ModelCollection<EventChoiceViewModel> choices = eventsSystem.CurrentEvent.Choices;
			for (int i = 0; i < choiceButtons.Length; ++i)
			{
				// With 3 choices and 4 buttons, buttons 0 to 2 show their choice text and button 3
				// is hidden with its text cleared.
				choiceButtons[i].gameObject.SetActive(i < choices.Count);
				choiceButtons[i].GetComponent<Text>().text = i < choices.Count ? choices[i].Text : null;
			}
		}

		public void UpdateChoices()
		{
			ModelCollection<EventChoiceViewModel> choices = eventsSystem.CurrentEvent.Choices;
			// Stops at the shorter of the choices and the buttons, so extra choices get no button;
			// reasonLabels must be at least that long.
			for (int i = 0; i < choices.Count && i < choiceButtons.Length; ++i)
			{
				// When run after UpdateDisplays, this may hide a button for a disabled choice,
				// while an unselectable one stays visible but not clickable, with its reason
				// shown.
				choiceButtons[i].gameObject.SetActive(choices[i].Enabled);
				choiceButtons[i].interactable = choices[i].Selectable;
				reasonLabels[i].text = choices[i].Reason;
			}
		}

		public void ShowSelectedChoice(EventData eventData, string choiceId)
		{
			foreach (Button button in choiceButtons)
			{
				button.interactable = false;
			}
			// GetChoice returns null for an unknown id, so choiceId must belong to eventData.
			resultLabel.text = eventData.GetChoice(choiceId).Result;
		}

		public void Show()
		{
			root.Activate();
		}

		public void Hide()
		{
			root.Deactivate();
		}

		private void Pick(int index)
		{
			Signal signal = GameSignals.PICK_EVENT_CHOICE;
			// The Signal object is shared by every dispatcher, so old parameters are cleared
			// before this pick's id is added.
			signal.ClearParameters();
			signal.AddParameter("ChoiceId", eventsSystem.CurrentEvent.Choices[index].ChoiceId);
			signal.Dispatch();
		}

		// Once the result has been shown, the window goes.
		private void CloseWhenShown(ISignalParameters parameters)
		{
			// Acts only while the window is open, so an EVENT_DONE that arrives while it is hidden
			// does nothing.
			if (root.activeSelf)
			{
				GameSignals.MINIMIZE_EVENT_WINDOW.Dispatch();
			}
		}
	}
}
