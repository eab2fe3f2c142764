using UnityEngine;

namespace Common
{
	// Once begun, hides its object after its duration on its time reference, for its pool to use again.
	public class TimedRecycle : MonoBehaviour
	{
		[SerializeField]
		private float duration = 1.0f;

		[SerializeField]
		private string timeReferenceName = "WorldTime";

		private CountdownTimer timer;

		public void Begin()
		{
			timer = new CountdownTimer(duration, timeReferenceName);
		}

		public void Stop()
		{
			timer = null;
		}

		private void Update()
		{
			if(timer == null) {
				return;
			}
			timer.Update();
			if(timer.HasElapsed()) {
				timer = null;
				gameObject.Deactivate();
			}
		}
	}
}
