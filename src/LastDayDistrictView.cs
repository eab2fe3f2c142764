using Game;
using UnityEngine;
using UnityEngine.UI;

// A district on the last day's screen: its name and who leads there.
public class LastDayDistrictView : LastDayDistrictViewViewBase
{
	[SerializeField]
	private Text label;

	public override void Awake()
	{
		base.Awake();
		GameSignals.BEGIN_SETUP.AddListener(Drop);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.BEGIN_SETUP.RemoveListener(Drop);
	}

	// A new campaign's last day lists its own districts alone.
	private void Drop(Common.Signal.ISignalParameters parameters)
	{
		Destroy(gameObject);
	}

	public override void CandidateNameChanged(string value)
	{
		label.text = string.Format(LocalizationCenter.GetTranslation(string.IsNullOrEmpty(value) ? "LastDayTied" : "LastDayLeading"), LastDayAction.DistrictName, value);
	}
}
