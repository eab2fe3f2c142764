using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// What a district has left to raise out of its limit.
	public class FundsBarDisplay : MonoBehaviour
	{
		[SerializeField]
		private Text label;

		[SerializeField]
		private Slider bar;

		public void UpdateDisplay(int funds, int limit)
		{
			label.text = TextUtils.AsCommaSeparated(funds) + " / " + TextUtils.AsCommaSeparated(limit);
			bar.value = limit > 0 ? (float)funds / limit : 0;
		}
	}
}
