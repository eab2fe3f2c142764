using Common.Signal;
using Game;

// A district touched on the map becomes the selected one and its information is shown.
public class DistrictSelectionManagerView : DistrictSelectionManagerViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.DISTRICT_SELECTED.AddListener(Select);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.DISTRICT_SELECTED.RemoveListener(Select);
	}

	private void Select(ISignalParameters parameters)
	{
		ExecuteSelectDistrict(((string)parameters.GetParameter("DistrictId")).GetDistrictViewModel());
		ExecuteShowDistrictInfo();
	}
}
