using UnityEngine;

using Common.Signal;

namespace Game
{
	// Shows its panel on the open signal and hides it on the close signal; the signals are set by name in the scene or by a subclass.
	public class GuiPanelHandler : MonoBehaviour
	{
		[SerializeField]
		private GameObject panel;

		[SerializeField]
		private string openSignalName;

		[SerializeField]
		private string closeSignalName;

		private Signal openSignal;
		private Signal closeSignal;

		public virtual void Awake()
		{
			Assertion.AssertNotNull(panel);
			if(!string.IsNullOrEmpty(openSignalName)) {
				SetOpenSignal(GameSignals.GetSignal(openSignalName));
			}
			if(!string.IsNullOrEmpty(closeSignalName)) {
				SetCloseSignal(GameSignals.GetSignal(closeSignalName));
			}
		}

		public virtual void OnDestroy()
		{
			if(openSignal != null) {
				openSignal.RemoveListener(Open);
			}
			if(closeSignal != null) {
				closeSignal.RemoveListener(Close);
			}
		}

		protected void SetOpenSignal(Signal signal)
		{
			openSignal = signal;
			openSignal.AddListener(Open);
		}

		protected void SetCloseSignal(Signal signal)
		{
			closeSignal = signal;
			closeSignal.AddListener(Close);
		}

		public virtual void Open(ISignalParameters parameters)
		{
			panel.Activate();
		}

		public virtual void Close(ISignalParameters parameters)
		{
			panel.Deactivate();
		}
	}
}
