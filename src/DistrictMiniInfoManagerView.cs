using Game;
using UnityEngine;

// The selected district's population, concerns and standing in brief.
public class DistrictMiniInfoManagerView : DistrictMiniInfoManagerViewViewBase
{
	[SerializeField]
	private DistrictMiniInfoPanel miniInfoPanel;

	public override void Awake()
	{
		base.Awake();
		GameSignals.BEGIN_SETUP.AddListener(OnBeginSetup);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.BEGIN_SETUP.RemoveListener(OnBeginSetup);
	}

	// A new game starts with no district's brief shown.
	private void OnBeginSetup(Common.Signal.ISignalParameters parameters)
	{
		miniInfoPanel.Close();
	}

	public override void SelectDistrictExecuted()
	{
		miniInfoPanel.Init(DistrictSelectionManager.SelectedDistrict.Identifier);
		miniInfoPanel.Open();
	}
}
