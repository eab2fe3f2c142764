/*
 * Maps keys to values and also keeps the values in a list in the order they were added. Nothing is
 * ever removed, so a value's position stays fixed.
 */
using System.Collections.Generic;

namespace Common
{
	// Keeps the insertion order, which GetAt and Values follow.
	public class ListDictionary<K, V>
	{
		private readonly Dictionary<K, V> map = new Dictionary<K, V>();
		private readonly List<V> values = new List<V>();

		public void Add(K key, V value)
		{
			Assertion.Assert(!map.ContainsKey(key), "ListDictionary already has key " + key);
			map[key] = value;
			values.Add(value);
		}

		public bool ContainsKey(K key)
		{
			return map.ContainsKey(key);
		}

		public V GetWithKey(K key)
		{
			V value;
			// A missing key leaves value at its default, so the caller gets null or zero rather
			// than an exception.
			map.TryGetValue(key, out value);
			return value;
		}

		public V GetAt(int index)
		{
			return values[index];
		}

		public int Count
		{
			get
			{
				return values.Count;
			}
		}

		public V[] Values
		{
			get
			{
				return values.ToArray();
			}
		}
	}
}
