using Common.Time;

/// <summary>
/// Counts down on a named time reference, so it follows that reference's scale.
/// </summary>
public class CountdownTimer
{
	private readonly TimeReference timeReference;
	private float countdownTime;
	private float polledTime;

	public CountdownTimer(float countdownTime, string timeReferenceName)
	{
		this.countdownTime = countdownTime;
		timeReference = TimeReferencePool.GetInstance().Get(timeReferenceName);
	}

	public void Update()
	{
		polledTime += timeReference.DeltaTime;
	}

	public void Reset(float countdownTime)
	{
		this.countdownTime = countdownTime;
		polledTime = 0;
	}

	public bool HasElapsed()
	{
		return polledTime >= countdownTime;
	}
}
