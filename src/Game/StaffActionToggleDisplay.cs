using System.Text;

using Common.Query;
using Common.Signal;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A toggle of the actions panel: on, it opens its action's panel for the staff member's token; off, or told to by its action, it closes it.
	public class StaffActionToggleDisplay : MonoBehaviour
	{
		private Toggle toggle;

		private StaffViewModel staff;

		private Signal openSignal;
		private Signal closeSignal;
		private Signal toggleOffSignal;

		private void Awake()
		{
			toggle = GetComponent<Toggle>();
			Assertion.AssertNotNull(toggle);
			toggle.onValueChanged.AddListener(ToggleChanged);
		}

		private void OnDestroy()
		{
			if (toggleOffSignal != null)
			{
				toggleOffSignal.RemoveListener(ToggleOff);
			}
		}

		// An action without a panel, such as a move, opens none.
		public void SetAction(string action, StaffViewModel staff)
		{
			this.staff = staff;
			string signalName = ToSignalName(action);
			openSignal = ResolveSignal("OPEN_" + signalName + "_ACTION_PANEL");
			closeSignal = ResolveSignal("CLOSE_" + signalName + "_ACTION_PANEL");
			if (toggleOffSignal != null)
			{
				toggleOffSignal.RemoveListener(ToggleOff);
			}
			toggleOffSignal = ResolveSignal("TOGGLE_OFF_" + signalName);
			if (toggleOffSignal != null)
			{
				toggleOffSignal.AddListener(ToggleOff);
			}
		}

		private void ToggleChanged(bool isOn)
		{
			Signal signal = isOn ? openSignal : closeSignal;
			if (signal == null)
			{
				return;
			}
			IQueryRequest request = QuerySystem.Start("ResolveStaffTokenView");
			request.AddParameter("StaffViewModel", staff);
			signal.ClearParameters();
			signal.AddParameter(SignalParameterKeys.STAFF_TOKEN_VIEW_REQUESTER, QuerySystem.Complete<StaffTokenView>(request));
			signal.Dispatch();
		}

		private void ToggleOff(ISignalParameters parameters)
		{
			toggle.isOn = false;
		}

		private static Signal ResolveSignal(string name)
		{
			return GameSignals.HasSignal(name) ? GameSignals.GetSignal(name) : null;
		}

		// "RaiseFunds" gives "RAISE_FUNDS"; the threaten action's signals go by its view model, Terrorize.
		private static string ToSignalName(string action)
		{
			action = action == "Threaten" ? "Terrorize" : action;
			StringBuilder name = new StringBuilder();
			for (int i = 0; i < action.Length; ++i)
			{
				if (i > 0 && char.IsUpper(action[i]))
				{
					name.Append('_');
				}
				name.Append(char.ToUpperInvariant(action[i]));
			}
			return name.ToString();
		}
	}
}
