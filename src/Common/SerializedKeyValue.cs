/*
 * A key and value pair that Unity serializes for the inspector; being abstract, it is used through
 * subclasses that fix both types.
 */
using System;

using UnityEngine;

namespace Common
{
	[Serializable]
	public abstract class SerializedKeyValue<K, V>
	{
		[SerializeField]
		private K key;

		[SerializeField]
		private V value;

		public K Key
		{
			get
			{
				return key;
			}
			set
			{
				key = value;
			}
		}

		public V Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}
	}
}
