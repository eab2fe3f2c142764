namespace Common.Time
{
	/// <summary>
	/// A clock running at its own scale of the engine's unscaled time. The one that affects the
	/// global scale also sets the engine's time scale.
	/// </summary>
	public class TimeReference
	{
		private float timeScale = 1.0f;

		public bool AffectsGlobalTimeScale { get; set; }

		public float TimeScale
		{
			get
			{
				return timeScale;
			}
			set
			{
				timeScale = value;
				if(AffectsGlobalTimeScale) {
					UnityEngine.Time.timeScale = value;
				}
			}
		}

		public float DeltaTime
		{
			get
			{
				return UnityEngine.Time.unscaledDeltaTime * timeScale;
			}
		}
	}
}
