/*
 * Builds one event from an XML node. Attributes give the id, texts, flags and weight, the shared
 * variable reader fills Variables, and only children tagged "Choice" become choices. Choices are
 * kept in file order for GetChoiceAt and searched by id in GetChoice.
 */
using System.Collections.Generic;

using Common;
using Common.Xml;

namespace Game
{
	// An event: what the menu and the window show of it, how it is picked, its variables (TargetDistrict among them) and its choices.
	public class EventData
	{
		private readonly List<EventChoiceData> choices = new List<EventChoiceData>();

		public EventData(SimpleXmlNode node)
		{
			EventId = node.GetAttribute("id");
			// Only the exact string "true" sets the flag; any other value, such as "True", gives
			// false.
			Enabled = node.GetAttribute("enabled") == "true";
			Header = node.GetAttribute("header");
			Text = node.GetAttribute("text");
			Repeating = node.GetAttribute("repeating") == "true";
			// Parsed with the invariant culture, so "1.5" reads the same under every machine
			// locale; a malformed weight makes float.Parse throw and stops the load.
			Weight = float.Parse(node.GetAttribute("weight"), System.Globalization.CultureInfo.InvariantCulture);
			Variables = EventActionData.ReadVariables(node);
			// Children with other tags are skipped here, so they never become choices.
			foreach (SimpleXmlNode child in node.Children)
			{
				if (child.TagName == "Choice")
				{
					choices.Add(new EventChoiceData(child));
				}
			}
		}

		public string EventId { get; private set; }

		public bool Enabled { get; private set; }

		public string Header { get; private set; }

		public string Text { get; private set; }

		public bool Repeating { get; private set; }

		public float Weight { get; private set; }

		public NamedValueLibrary Variables { get; private set; }

		public int ChoiceCount
		{
			get { return choices.Count; }
		}

		public EventChoiceData GetChoiceAt(int index)
		{
			return choices[index];
		}

		public EventChoiceData GetChoice(string choiceId)
		{
			// Returns null when no choice has that id; with duplicate ids the first in file order
			// wins.
			return choices.Find(choice => choice.ChoiceId == choiceId);
		}
	}
}
