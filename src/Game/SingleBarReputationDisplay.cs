using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// One candidate's voters out of a whole.
	public class SingleBarReputationDisplay : MonoBehaviour
	{
		[SerializeField]
		private Text label;

		public void UpdateDisplay(int value, int max)
		{
			label.text = TextUtils.AsCommaSeparated(value) + " / " + TextUtils.AsCommaSeparated(max);
		}
	}
}
