using System.Collections;

using Common.Query;
using Common.Signal;
using Game;
using Persistence;
using UnityEngine;

// Sets up a game being loaded: once the districts of its setup are loaded, it selects the saved district set and home district and runs the final setup, which loads the saved map.
public class LoadSetupView : LoadSetupViewViewBase
{
	[SerializeField]
	private PersistenceManagerViewBase persistenceManager;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(persistenceManager);
		GameSignals.DISTRICTS_LOADED.AddListener(OnDistrictsLoaded);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.DISTRICTS_LOADED.RemoveListener(OnDistrictsLoaded);
	}

	private void OnDistrictsLoaded(ISignalParameters parameters)
	{
		if (QuerySystem.Query<bool>("IsLoadingGame"))
		{
			StartCoroutine(DoFinalSetup());
		}
	}

	// One frame later, as the quick setup waits, so the candidates heard of in the same frame have been restored.
	private IEnumerator DoFinalSetup()
	{
		yield return null;
		SavedGame game = persistenceManager.PersistenceManager.LoadedGame;
		ExecuteSetSelectedDistrictSet(game.DistrictSet);
		// The player's candidate is saved first.
		ExecuteSetCandidate1StartingDistrict(game.Candidates[0].StartingDistrict);
		GameSignals.EXECUTE_FINAL_SETUP.Dispatch();
	}
}
