/*
 * Serialized issue name and integer value pair, exposed read-only.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class IssueData
	{
		[SerializeField] private string name;
		[SerializeField] private int value;

		public string Name
		{
			get
			{
				return name;
			}
		}

		public int Value
		{
			get
			{
				return value;
			}
		}

	}



}
