using Common.Signal;
using Game;

// A district touched on the map becomes the selected one and its information is shown; the district being counted on election night becomes the selected one.
public class DistrictSelectionManagerView : DistrictSelectionManagerViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.DISTRICT_SELECTED.AddListener(Select);
		GameSignals.DISTRICT_SELECTED_DURING_ELECTION.AddListener(SelectCounted);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.DISTRICT_SELECTED.RemoveListener(Select);
		GameSignals.DISTRICT_SELECTED_DURING_ELECTION.RemoveListener(SelectCounted);
	}

	private void Select(ISignalParameters parameters)
	{
		ExecuteSelectDistrict(((string)parameters.GetParameter("DistrictId")).GetDistrictViewModel());
		ExecuteShowDistrictInfo();
	}

	private void SelectCounted(ISignalParameters parameters)
	{
		ExecuteSelectDistrict(((string)parameters.GetParameter("DistrictId")).GetDistrictViewModel());
	}
}
