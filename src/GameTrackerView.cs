using Common.Signal;
using Game;

// Tracks each action a candidate takes as a game event of the action's name, anew for each campaign.
public class GameTrackerView : GameTrackerViewViewBase
{
	public override void Awake()
	{
		base.Awake();
		GameSignals.AFTER_ACTION_EXECUTION.AddListener(Track);
		GameSignals.EXECUTE_FINAL_SETUP.AddListener(Clear);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.AFTER_ACTION_EXECUTION.RemoveListener(Track);
		GameSignals.EXECUTE_FINAL_SETUP.RemoveListener(Clear);
	}

	private void Track(ISignalParameters parameters)
	{
		GameEventViewModel gameEvent = (GameEventViewModel)GameManager.Container.Resolve<GameEventController>().Create();
		gameEvent.Id = (string)parameters.GetParameter("ActionName");
		gameEvent.CandidateId = ((CandidateViewModel)parameters.GetParameter("Candidate")).Identifier;
		ExecuteAddGameEvent(gameEvent);
	}

	private void Clear(ISignalParameters parameters)
	{
		GameTracker.GameEvents.Clear();
	}
}
