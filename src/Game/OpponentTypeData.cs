/*
 * Inspector-configured opponent archetype: an id, a random flag, a unique action, trait ids, staff
 * types and a scandal threshold. The threshold defaults to 3 and is the only member that can be
 * changed after load.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	class OpponentTypeData
	{
		[SerializeField] private string id;
		[SerializeField] private bool random;
		[SerializeField] private string uniqueAction;
		[SerializeField] private int scandalThreshold = 3;
		[SerializeField] private string[] traits;
		[SerializeField] private StaffType[] staffTypes;

		public string Id
		{
			get
			{
				return id;
			}
		}

		public bool Random
		{
			get
			{
				return random;
			}
		}

		public string UniqueAction
		{
			get
			{
				return uniqueAction;
			}
		}

		public string[] Traits
		{
			get
			{
				return traits;
			}
		}

		public StaffType[] StaffTypes
		{
			get
			{
				return staffTypes;
			}
		}

		public int ScandalThreshold
		{
			get
			{
				return scandalThreshold;
			}

			set
			{
				scandalThreshold = value;
			}
		}
	}
}
