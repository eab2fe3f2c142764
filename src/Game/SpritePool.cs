using UnityEngine;

using Common.Query;

namespace Game
{
	public static class SpritePool
	{
		// Asks the pool that answers queryId for the sprite of that name.
		public static Sprite ResolveSprite(string queryId, string name)
		{
			IQueryRequest request = QuerySystem.Start(queryId);
			request.AddParameter(QueryParameterKeys.NAME, name);
			return QuerySystem.Complete<Sprite>(request);
		}
	}
}
