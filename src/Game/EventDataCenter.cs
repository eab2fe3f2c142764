/*
 * Reads every child of the "Events" root in the XML at eventsXmlPath into Entries during Awake. It
 * then registers a "GetEventData" resolver that looks up an entry by the request's "EventId".
 * OnDestroy removes that resolver again, so a later instance can register its own.
 */
using System.Collections.Generic;

using Common.Query;
using Common.Xml;
using UnityEngine;

namespace Game
{
	// The events, read from an XML file under StreamingAssets at Awake; answers "GetEventData" by id.
	public class EventDataCenter : MonoBehaviour
	{
		[SerializeField, Tooltip("Relative to StreamingAssets")]
		private string eventsXmlPath = "Events.xml";

		private readonly List<EventData> entries = new List<EventData>();

		public List<EventData> Entries
		{
			get { return entries; }
		}

		private void Awake()
		{
			foreach (SimpleXmlNode node in Utils.ReadStreamingAssetsXml(eventsXmlPath, "Events").Children)
			{
				entries.Add(new EventData(node));
			}
			QuerySystem.RegisterResolver("GetEventData", (request, result) => {
				string eventId = (string)request.GetParameter("EventId");
				// Sets null when no event has that id; with duplicate ids the first one read wins.
				result.Set(entries.Find(entry => entry.EventId == eventId));
			});
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetEventData");
		}
	}
}
