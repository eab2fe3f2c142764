using UnityEngine;
using UnityEngine.UI;

// The HUD's name of the selected district, empty when none is.
public class DistrictsHudPanelView : DistrictsHudPanelViewViewBase
{
	[SerializeField]
	private Text selectedDistrictLabel;

	public override void SelectedDistrictChanged(DistrictViewModel value)
	{
		selectedDistrictLabel.text = value == null ? null : value.LocalizedName;
	}
}
