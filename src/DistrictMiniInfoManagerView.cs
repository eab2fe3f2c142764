using Game;
using UnityEngine;

// The selected district's population, concerns and standing in brief.
public class DistrictMiniInfoManagerView : DistrictMiniInfoManagerViewViewBase
{
	[SerializeField]
	private DistrictMiniInfoPanel miniInfoPanel;

	public override void SelectDistrictExecuted()
	{
		miniInfoPanel.Init(DistrictSelectionManager.SelectedDistrict.Identifier);
		miniInfoPanel.Open();
	}
}
