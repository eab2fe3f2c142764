using Common;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// Shows an action's reputation and funds results where its staff member stands, in pooled popups.
	public class ActionResultSpawner : MonoBehaviour
	{
		private const string REPUTATION_RESULT_PREFAB = "ReputationResultDisplay";
		private const string FUNDS_RESULT_PREFAB = "FundsResultLabel";

		[SerializeField]
		private PrefabManager pool;

		private void Awake()
		{
			Assertion.AssertNotNull(pool);
			GameSignals.SHOW_REPUTATION_RESULT.AddListener(ShowReputationResult);
			GameSignals.SHOW_FUNDS_RESULT.AddListener(ShowFundsResult);
		}

		private void OnDestroy()
		{
			GameSignals.SHOW_REPUTATION_RESULT.RemoveListener(ShowReputationResult);
			GameSignals.SHOW_FUNDS_RESULT.RemoveListener(ShowFundsResult);
		}

		private void ShowReputationResult(ISignalParameters parameters)
		{
			GameObject popup = Request(REPUTATION_RESULT_PREFAB, parameters);
			ReputationResultDisplay display = popup.GetComponent<ReputationResultDisplay>();
			if (parameters.HasParameter("AutoRecycle"))
			{
				display.AutoRecycle = (bool)parameters.GetParameter("AutoRecycle");
			}
			StaffViewModel staff = (StaffViewModel)parameters.GetParameter("StaffViewModel");
			display.Init((DistrictViewModel)parameters.GetParameter("District"), (int)parameters.GetParameter("ReputationChange"), (string)parameters.GetParameter("Text"), staff.Avatar);
		}

		private void ShowFundsResult(ISignalParameters parameters)
		{
			GameObject popup = Request(FUNDS_RESULT_PREFAB, parameters);
			popup.GetComponent<Text>().text = parameters.GetParameter("Text") + " " + TextUtils.AsSignedText((int)parameters.GetParameter("Amount"));
			popup.GetComponent<TimedRecycle>().Begin();
		}

		private GameObject Request(string prefabName, ISignalParameters parameters)
		{
			GameObject popup = pool.Request(prefabName);
			popup.transform.position = (Vector3)parameters.GetParameter("WorldPosition");
			return popup;
		}
	}
}
