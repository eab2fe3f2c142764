using System;

using UnityEngine;

namespace Game
{
	// A weekly tip on using a type of staff.
	[Serializable]
	public class StaffStrategyData
	{
		[SerializeField]
		private StaffType staffType;

		[SerializeField]
		private string textId;

		public StaffType StaffType
		{
			get { return staffType; }
		}

		public string LocalizedText
		{
			get { return LocalizationCenter.GetTranslation(textId); }
		}
	}
}
