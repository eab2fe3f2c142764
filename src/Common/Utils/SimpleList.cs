/*
 * Wraps a list, exposing add, remove, clear, count and indexed reads; an item cannot be replaced
 * by index.
 */
using System.Collections.Generic;

namespace Common.Utils
{
	public class SimpleList<T>
	{
		private readonly List<T> items = new List<T>();

		public void Add(T item)
		{
			items.Add(item);
		}

		public bool Remove(T item)
		{
			return items.Remove(item);
		}

		public void Clear()
		{
			items.Clear();
		}

		public int Count
		{
			get
			{
				return items.Count;
			}
		}

		public T this[int index]
		{
			get
			{
				return items[index];
			}
		}
	}
}
