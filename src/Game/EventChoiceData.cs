using System.Collections.Generic;

using Common.Xml;

namespace Game
{
	// A choice of an event: its text, the result told once it is picked, and its actions.
	public class EventChoiceData
	{
		private readonly List<EventActionData> actions = new List<EventActionData>();

		public EventChoiceData(SimpleXmlNode node)
		{
			ChoiceId = node.GetAttribute("id");
			Text = node.GetAttribute("text");
			Result = node.GetAttribute("result");
			foreach (SimpleXmlNode child in node.Children)
			{
				actions.Add(new EventActionData(child));
			}
		}

		public string ChoiceId { get; private set; }

		public string Text { get; private set; }

		public string Result { get; private set; }

		public List<EventActionData> Actions
		{
			get { return actions; }
		}

		// The choice's action of that type, by the type's full name; none when it has no such action.
		public EventActionData GetAction(string typeFullName)
		{
			return actions.Find(action => action.Type == typeFullName);
		}
	}
}
