using UnityEngine;

using Common.Query;

namespace Game
{
	// Answers "IsLoadingGame": whether the game being set up comes from a saved game.
	public class LoadingGameStatus : MonoBehaviour
	{
		[SerializeField]
		private bool loadingGame;

		private void Awake()
		{
			QuerySystem.RegisterResolver("IsLoadingGame", (request, result) => {
				result.Set(loadingGame);
			});
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("IsLoadingGame");
		}
	}
}
