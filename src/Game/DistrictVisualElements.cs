using UnityEngine;

namespace Game
{
	public class DistrictVisualElements : MonoBehaviour
	{
		[SerializeField]
		private string districtId;

		[SerializeField]
		private bool selectable = true;

		public string DistrictId
		{
			get
			{
				return districtId;
			}
		}

		public bool Selectable
		{
			get
			{
				return selectable;
			}
		}
	}
}
