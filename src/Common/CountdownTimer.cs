using Common.Time;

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

	// Runs on a time reference of its own name, at the engine's pace.
	public CountdownTimer(float countdownTime) : this(countdownTime, "Default")
	{
	}

	public void SetCountdownTime(float countdownTime)
	{
		this.countdownTime = countdownTime;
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

	public void Reset()
	{
		polledTime = 0;
	}

	// The share of the countdown gone by, from 0 to 1.
	public float GetRatio()
	{
		return countdownTime <= 0 ? 1 : UnityEngine.Mathf.Clamp(polledTime / countdownTime, 0, 1);
	}

	public bool HasElapsed()
	{
		return polledTime >= countdownTime;
	}
}
