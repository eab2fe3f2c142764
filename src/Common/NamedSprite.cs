/*
 * Pairs a name with a sprite, both set in the Unity inspector and read-only from code.
 */
using System;

using UnityEngine;

namespace Common
{
	[Serializable]
	public class NamedSprite
	{
		[SerializeField]
		private string name;

		[SerializeField]
		private Sprite value;

		public string Name
		{
			get
			{
				return name;
			}
		}

		public Sprite Value
		{
			get
			{
				return value;
			}
		}
	}
}
