using System;
using System.Collections.Generic;

using UnityEngine;

namespace Common
{
	public interface GridFilter
	{
		bool Passed(GridRow row);
	}

	// A row of a grid, known by its id.
	public class GridRow : MonoBehaviour
	{
		public string RowId { get; private set; }

		public void Init(string rowId)
		{
			RowId = rowId;
		}
	}

	// Rows made from a template under the grid, shown as a filter passes them, kept in a sorted order.
	public class GridContainer : MonoBehaviour
	{
		[SerializeField]
		private GridRow rowTemplate;

		private readonly List<GridRow> rows = new List<GridRow>();

		public GridRow AddRow(string rowId)
		{
			GridRow row = Instantiate(rowTemplate.gameObject).GetComponent<GridRow>();
			row.transform.SetParent(transform);
			row.gameObject.name = rowId;
			row.gameObject.SetActive(true);
			row.Init(rowId);
			rows.Add(row);
			return row;
		}

		public void ApplyFilter(GridFilter filter)
		{
			foreach (GridRow row in rows)
			{
				row.gameObject.SetActive(filter.Passed(row));
			}
		}

		public void Sort(Comparison<GridRow> comparison)
		{
			rows.Sort(comparison);
			for (int i = 0; i < rows.Count; ++i)
			{
				rows[i].transform.SetSiblingIndex(i);
			}
		}
	}
}
