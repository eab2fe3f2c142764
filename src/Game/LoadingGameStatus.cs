using UnityEngine;

using Common.Query;

namespace Game
{
	// Answers "IsLoadingGame": whether the game being set up comes from a saved game, which is while the persistence manager holds the game it loads.
	public class LoadingGameStatus : MonoBehaviour
	{
		[SerializeField]
		private PersistenceManagerViewBase persistenceManager;

		private void Awake()
		{
			QuerySystem.RegisterResolver("IsLoadingGame", (request, result) => {
				result.Set(persistenceManager.PersistenceManager.LoadedGame != null);
			});
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("IsLoadingGame");
		}
	}
}
