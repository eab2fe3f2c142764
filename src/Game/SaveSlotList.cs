using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A panel's save-slot rows, one a slot in the order given, each named for the panel's prefix and its slot; rows of slots no longer listed are recycled and reused.
	public class SaveSlotList : MonoBehaviour
	{
		[SerializeField]
		private PersistenceItemRow rowTemplate;

		[SerializeField]
		private ToggleGroup toggleGroup;

		[SerializeField]
		private string rowPrefix;

		private readonly Dictionary<string, PersistenceItemRow> rows = new Dictionary<string, PersistenceItemRow>();

		private readonly List<PersistenceItemRow> recycled = new List<PersistenceItemRow>();

		private void Awake()
		{
			Assertion.AssertNotNull(rowTemplate);
			Assertion.AssertNotNull(toggleGroup);
		}

		public void Show(IList<string> slots)
		{
			foreach (string slot in new List<string>(rows.Keys))
			{
				if (!slots.Contains(slot))
				{
					rows[slot].Recycle();
					recycled.Add(rows[slot]);
					rows.Remove(slot);
				}
			}

			for (int i = 0; i < slots.Count; ++i)
			{
				PersistenceItemRow row;
				if (!rows.TryGetValue(slots[i], out row))
				{
					row = recycled.Count > 0 ? recycled[recycled.Count - 1] : CreateRow();
					recycled.Remove(row);
					rows[slots[i]] = row;
				}
				row.gameObject.name = rowPrefix + slots[i];
				row.transform.SetSiblingIndex(i);
				row.UpdateDisplay(i, slots[i]);
				row.Show();
			}
		}

		private PersistenceItemRow CreateRow()
		{
			GameObject copy = Instantiate(rowTemplate.gameObject);
			copy.transform.SetParent(transform);
			PersistenceItemRow row = copy.GetComponent<PersistenceItemRow>();
			// The row's toggle chooses its slot, as the row's prefab wires it, one row of the list at a time.
			Toggle toggle = copy.GetComponent<Toggle>();
			toggle.onValueChanged.AddListener(row.Select);
			toggleGroup.RegisterToggle(toggle);
			return row;
		}
	}
}
