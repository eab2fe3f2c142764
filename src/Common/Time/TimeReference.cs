namespace Common.Time
{
	// Runs at its own scale of the engine's unscaled time.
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
