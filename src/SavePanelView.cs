using System.Collections.Generic;

using Common.Signal;
using Game;
using UnityEngine;

// The save panel: a row a slot; the slot chosen here or in the load panel is the persistence manager's file name, which saving writes to.
public class SavePanelView : SavePanelViewViewBase
{
	private const string SLOT = "Slot";

	[SerializeField]
	private GameObject panel;
	[SerializeField]
	private SaveSlotList slotList;
	[SerializeField]
	private int slotCount;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(panel);
		Assertion.AssertNotNull(slotList);
		Assertion.Assert(slotCount > 0);
		GameSignals.SELECT_SAVE_SLOT.AddListener(SelectSlot);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.SELECT_SAVE_SLOT.RemoveListener(SelectSlot);
	}

	public override void Bind()
	{
		base.Bind();
		this.BindCommandExecuted(PersistenceManager.Load, Close);
	}

	// The slots are numbered from 1, each one file.
	public void Open()
	{
		panel.Activate();
		List<string> slots = new List<string>();
		for (int i = 1; i <= slotCount; ++i)
		{
			slots.Add(SLOT + i);
		}
		slotList.Show(slots);
	}

	public void Close()
	{
		panel.Deactivate();
	}

	// With no slot chosen nothing is saved.
	public void SaveToSelectedSlot()
	{
		if (!string.IsNullOrEmpty(PersistenceManager.FileName))
		{
			ExecuteSave(PersistenceManager.FileName);
		}
	}

	private void SelectSlot(ISignalParameters parameters)
	{
		PersistenceManager.FileName = (string)parameters.GetParameter("Name");
	}
}
