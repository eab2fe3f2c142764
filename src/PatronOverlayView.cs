using UnityEngine;
using UnityEngine.UI;

// Over a district: the patron whose leaning changed last and its relationship with each candidate.
public class PatronOverlayView : PatronOverlayViewViewBase
{
	[SerializeField]
	private Text label;

	public override void LastUpdatedPatronChanged(string value)
	{
		if (string.IsNullOrEmpty(value))
		{
			return;
		}
		PatronViewModel patron = District.FindPatronByType((PatronType)System.Enum.Parse(typeof(PatronType), value));
		label.text = string.Format("{0}: {1} {2}/{3}", District.LocalizedName, value, patron.Relationships[0].Value, patron.Relationships[1].Value);
	}
}
