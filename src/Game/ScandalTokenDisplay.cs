using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// The number of a candidate's scandals that have come to light in a district.
	public class ScandalTokenDisplay : MonoBehaviour
	{
		[SerializeField]
		private Text countLabel;

		public void UpdateDisplay(ScandalViewModel scandal)
		{
			countLabel.text = scandal.DisplayCount.ToString();
		}
	}
}
