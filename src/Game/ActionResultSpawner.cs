/*
 * Listens to five game signals, and for each one takes a popup from the prefab pool, places it and
 * fills it from the signal's parameters. Four handlers place the popup at the signal's
 * WorldPosition through Request. The exposed-scandal handler places its popup over the penalty's
 * district instead. Awake subscribes and OnDestroy unsubscribes the same five handlers, so a
 * destroyed spawner is not called.
 */
using Common;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// Shows an action's reputation and funds results where its staff member stands, in pooled popups.
	public class ActionResultSpawner : MonoBehaviour
	{
		/// <summary>
		/// These are the names passed to the pool's Request, one prefab per kind of popup.
		/// </summary>
		private const string REPUTATION_RESULT_PREFAB = "ReputationResultDisplay";
		private const string FUNDS_RESULT_PREFAB = "FundsResultLabel";
		private const string SCANDAL_STATUS_PREFAB = "CandidateStatusResultView";
		private const string STAFF_STATUS_PREFAB = "StaffStatusLabel";
		private const string SCANDAL_RESULT_PREFAB = "ScandalResultView";

		[SerializeField]
		private PrefabManager pool;

		/// <summary>
		/// Awake checks the pool before subscribing, because every handler takes its popup from it.
		/// </summary>
		private void Awake()
		{
			Assertion.AssertNotNull(pool);
			GameSignals.SHOW_REPUTATION_RESULT.AddListener(ShowReputationResult);
			GameSignals.SHOW_FUNDS_RESULT.AddListener(ShowFundsResult);
			GameSignals.SHOW_SCANDAL_STATUS.AddListener(ShowScandalStatus);
			GameSignals.SHOW_TARGETTED_STAFF_STATUS.AddListener(ShowTargettedStaffStatus);
			GameSignals.SCANDAL_EXPOSED.AddListener(ShowScandalResult);
		}

		/// <summary>
		/// The handlers removed here must match the ones Awake adds, or a signal could reach this
		/// destroyed object.
		/// </summary>
		private void OnDestroy()
		{
			GameSignals.SHOW_REPUTATION_RESULT.RemoveListener(ShowReputationResult);
			GameSignals.SHOW_FUNDS_RESULT.RemoveListener(ShowFundsResult);
			GameSignals.SHOW_SCANDAL_STATUS.RemoveListener(ShowScandalStatus);
			GameSignals.SHOW_TARGETTED_STAFF_STATUS.RemoveListener(ShowTargettedStaffStatus);
			GameSignals.SCANDAL_EXPOSED.RemoveListener(ShowScandalResult);
		}

		private void ShowReputationResult(ISignalParameters parameters)
		{
			GameObject popup = Request(REPUTATION_RESULT_PREFAB, parameters);
			ReputationResultDisplay display = popup.GetComponent<ReputationResultDisplay>();
			// AutoRecycle is optional. If the signal leaves it out, the display keeps its own
			// setting.
			if (parameters.HasParameter("AutoRecycle"))
			{
				display.AutoRecycle = (bool)parameters.GetParameter("AutoRecycle");
			}
			StaffViewModel staff = (StaffViewModel)parameters.GetParameter("StaffViewModel");
			// The District, ReputationChange, Text and StaffViewModel parameters are all required,
			// and the casts throw if a value has the wrong type.
			display.Init((DistrictViewModel)parameters.GetParameter("District"), (int)parameters.GetParameter("ReputationChange"), (string)parameters.GetParameter("Text"), staff.Avatar);
		}

		private void ShowFundsResult(ISignalParameters parameters)
		{
			GameObject popup = Request(FUNDS_RESULT_PREFAB, parameters);
			// The amount is shown with its sign after the text, for example a label followed by
			// +500.
			popup.GetComponent<Text>().text = parameters.GetParameter("Text") + " " + TextUtils.AsSignedText((int)parameters.GetParameter("Amount"));
			// The label recycles itself after a time, so nothing here returns it to the pool.
			popup.GetComponent<TimedRecycle>().Begin();
		}

		// The status text takes the count, as in "2 scandals settled".
		private void ShowScandalStatus(ISignalParameters parameters)
		{
			StaffViewModel staff = (StaffViewModel)parameters.GetParameter("StaffViewModel");
			string status = string.Format((string)parameters.GetParameter("StatusText"), parameters.GetParameter("Count"));
			// The status popup shows the staff member's avatar and the action text, and is tied to
			// the staff member's candidate.
			Request(SCANDAL_STATUS_PREFAB, parameters).GetComponent<CandidateStatusResultView>().Init(staff.Avatar, (string)parameters.GetParameter("ActionText"), staff.ParentCandidate, status);
		}

		private void ShowTargettedStaffStatus(ISignalParameters parameters)
		{
			GameObject popup = Request(STAFF_STATUS_PREFAB, parameters);
			popup.GetComponent<Text>().text = parameters.GetParameter("ActionText") + " " + parameters.GetParameter("StatusText");
			popup.GetComponent<TimedRecycle>().Begin();
		}

		// The popup of a scandal come to light stands over its district.
		private void ShowScandalResult(ISignalParameters parameters)
		{
			PenaltyViewModel penalty = (PenaltyViewModel)parameters.GetParameter("Penalty");
			// The pool is used directly because this signal carries a penalty rather than a
			// WorldPosition.
			GameObject popup = pool.Request(SCANDAL_RESULT_PREFAB);
			popup.transform.position = CoreUtils.GetDistrictIslandView(penalty.ParentDistrict.Identifier).transform.position;
			popup.GetComponent<ScandalResultView>().Init(penalty, true);
		}

		private GameObject Request(string prefabName, ISignalParameters parameters)
		{
			GameObject popup = pool.Request(prefabName);
			// The parameter must hold a boxed Vector3, or the unboxing cast throws an
			// InvalidCastException.
			popup.transform.position = (Vector3)parameters.GetParameter("WorldPosition");
			return popup;
		}
	}
}
