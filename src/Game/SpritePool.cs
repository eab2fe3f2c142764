using UnityEngine;

using Common.Query;

namespace Game
{
	// Answers its query for a sprite by name. The art is not in the project, so every sprite is blank.
	public class SpritePool : MonoBehaviour
	{
		[SerializeField]
		private string queryId;

		private void Awake()
		{
			Assertion.AssertNotEmpty(queryId);
			QuerySystem.RegisterResolver(queryId, (request, result) => result.Set(null));
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver(queryId);
		}

		public static Sprite ResolveUnknownSprite()
		{
			return null;
		}

		public static Sprite ResolveSprite(string queryId, string name)
		{
			IQueryRequest request = QuerySystem.Start(queryId);
			request.AddParameter(QueryParameterKeys.NAME, name);
			return QuerySystem.Complete<Sprite>(request);
		}
	}
}
