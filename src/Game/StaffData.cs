/*
 * Serialized staff member record: name, avatar id, staff type, loyalty and current district. Every
 * field is exposed read-only after being set in the inspector or by serialization.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class StaffData
	{
		[SerializeField] private string name;
		[SerializeField] private string characterAvatar;
		[SerializeField] private StaffType type;
		[SerializeField] private int loyalty;
		[SerializeField] private string currentDistrict;

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string CharacterAvatar
		{
			get
			{
				return characterAvatar;
			}
		}

		public StaffType Type
		{
			get
			{
				return type;
			}
		}

		public int Loyalty
		{
			get
			{
				return loyalty;
			}
		}

		public string CurrentDistrict
		{
			get
			{
				return currentDistrict;
			}
		}
	}
}
