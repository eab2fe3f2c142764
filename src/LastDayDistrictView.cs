using Game;
using UnityEngine;
using UnityEngine.UI;

// A district on the last day's screen: its name and who leads there.
public class LastDayDistrictView : LastDayDistrictViewViewBase
{
	[SerializeField]
	private Text label;

	public override void CandidateNameChanged(string value)
	{
		label.text = string.Format(LocalizationCenter.GetTranslation(string.IsNullOrEmpty(value) ? "LastDayTied" : "LastDayLeading"), LastDayAction.DistrictName, value);
	}
}
