using Common;
using UnityEngine;
using UnityEngine.UI;

// Over a district: both candidates' voters there after the last change.
public class ReputationOverlayView : ReputationOverlayViewViewBase
{
	[SerializeField]
	private Text label;

	public override void ReputationChangedSignalChanged(int value)
	{
		if (value > 0)
		{
			label.text = string.Format("{0}: {1} / {2}", District.LocalizedName, TextUtils.AsCommaSeparated(District.ReputationCollection[0].Value), TextUtils.AsCommaSeparated(District.ReputationCollection[1].Value));
		}
	}
}
