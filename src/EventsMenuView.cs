/*
 * Lists enabled events in a filterable grid sorted by EventId and lets the player open one. Rows
 * are built in InitializeExecuted. The menu opens on GAME_SETUP_FINISHED, and LOAD_EVENT opens the
 * requested event, after which OpenEventExecuted closes the menu.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Signal;
using Game;
using UnityEngine;
using UnityEngine.UI;

public class EventsMenuView : EventsMenuViewViewBase, GridFilter
{
	[SerializeField]
	private GridContainer gridContainer;
	[SerializeField]
	private InputField filterField;

	private List<EventRowEntry> allEntries = new List<EventRowEntry>();

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(gridContainer);
		Assertion.AssertNotNull(filterField);
        GameSignals.GAME_SETUP_FINISHED.AddListener(Open);
        GameSignals.LOAD_EVENT.AddListener(LoadEvent);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
        GameSignals.GAME_SETUP_FINISHED.RemoveListener(Open);
        GameSignals.LOAD_EVENT.RemoveListener(LoadEvent);
	}

	public override void InitializeExecuted()
	{
		Assertion.AssertNotNull(EventsSystem.DataCenter);
		int count = EventsSystem.DataCenter.Entries.Count;
		for(int i = 0; i < count; i++)
		{
			EventData eventData = EventsSystem.DataCenter.Entries[i];

			// Disabled events get no row, so they can't be filtered into view.
			if (!eventData.Enabled)
				continue;
			
			// Each row is keyed by its EventId and initialized from that event's data.
			GridRow row = gridContainer.AddRow(eventData.EventId);
			EventRowEntry entry = row.GetComponent<EventRowEntry>();
			entry.Init(eventData);
			allEntries.Add(entry);
		}
		
		ApplyFilter();
		gridContainer.Sort(EventIdComparison);
	}

	private void Open(ISignalParameters parameters)
	{
		GameSignals.OPEN_EVENTS_MENU.Dispatch();
	}
	
	private void LoadEvent(ISignalParameters parameters)
	{
		string eventId = parameters.GetParameter("EventId") as string;
		ExecuteOpenEvent(eventId);
	}

	public override void OpenEventExecuted()
	{
		GameSignals.CLOSE_EVENTS_MENU.Dispatch();
	}

	private static int EventIdComparison(GridRow a, GridRow b)
	{
		EventRowEntry entryA = a.GetComponent<EventRowEntry>();
		EventRowEntry entryB = b.GetComponent<EventRowEntry>();
		return String.Compare(entryA.EventId, entryB.EventId);
	}
	
	#region GridFilter Members

	/// <summary>
	/// Compares the trimmed filter in lowercase as a substring of EventId, Header or Text, so
	/// "fire" matches a Header "Fire in the Hall". An empty or all-space filter lets every row
	/// pass.
	/// </summary>
	public bool Passed(GridRow row)
	{
		string filter = filterField.text.Trim().ToLower();

		if (String.IsNullOrEmpty(filter))
			return true;

		EventRowEntry entry = row.GetComponent<EventRowEntry>();
		return entry.EventId.ToLower().Contains(filter)
			|| entry.Header.ToLower().Contains(filter)
			|| entry.Text.ToLower().Contains(filter);
	}

	/// <summary>
	/// Sorting follows filtering so the visible rows stay ordered by EventId.
	/// </summary>
	public void ApplyFilter()
	{
		gridContainer.ApplyFilter(this);
		gridContainer.Sort(EventIdComparison);
	}
	
	#endregion
}
