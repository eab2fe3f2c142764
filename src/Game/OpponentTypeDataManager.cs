/*
 * Makes the inspector list of opponent types available through QuerySystem. "GetAllOpponentTypes"
 * returns the whole array. "GetOpponentType" looks one up by its "Id" parameter in a map built in
 * Awake.
 */
using UnityEngine;
using Common;
using Common.Query;
using System.Collections.Generic;

namespace Game
{
	class OpponentTypeDataManager : MonoBehaviour 
	{
		[SerializeField] private OpponentTypeData[] types = null;

		private Dictionary<string, OpponentTypeData> map = new Dictionary<string, OpponentTypeData>();

		void Awake()
		{
			for (int i = 0; i < types.Length; i++)
			{
				OpponentTypeData opponentType = types[i];
				// With duplicate ids, the later entry overwrites the earlier one in the map, while
				// the full array still holds both.
				map[opponentType.Id] = opponentType;
			}

			QuerySystem.RegisterResolver("GetAllOpponentTypes", (request, result) =>
			                            {
				result.Set(types);
			});

			QuerySystem.RegisterResolver("GetOpponentType", (request, result) =>
			                            {
				string id = request.GetParameter("Id") as string;
				// The Dictionary indexer throws KeyNotFoundException for an id that was not
				// configured.
				result.Set(map[id]);
			});
		}

		void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetAllOpponentTypes");
			QuerySystem.RemoveResolver("GetOpponentType");
		}
	}
}
