/*
 * Reads each child's id and opponentPatronRatio into a dictionary, then answers lookups by id
 * through one resolver.
 */
using System.Collections.Generic;
using System.Globalization;

using UnityEngine;

using Common.Query;
using Common.Xml;

namespace Game
{
	// Loads the difficulties from an XML file under StreamingAssets at Awake and answers "GetDifficultyType" by id.
	public class DifficultyDataPool : MonoBehaviour
	{
		[SerializeField, Tooltip("Relative to StreamingAssets")]
		private string difficultiesXmlPath;

		private readonly Dictionary<string, DifficultyData> difficulties = new Dictionary<string, DifficultyData>();

		private void Awake()
		{
			Assertion.AssertNotEmpty(difficultiesXmlPath);

			SimpleXmlNode root = Utils.ReadStreamingAssetsXml(difficultiesXmlPath, "Difficulties");
			foreach(SimpleXmlNode node in root.Children) {
				// The invariant culture makes a decimal point parse the same under any system
				// locale.
				float ratio = float.Parse(node.GetAttribute("opponentPatronRatio"), CultureInfo.InvariantCulture);
				// A repeated id overwrites the earlier entry.
				difficulties[node.GetAttribute("id")] = new DifficultyData(ratio);
			}

			QuerySystem.RegisterResolver("GetDifficultyType", (request, result) => {
				// The dictionary indexer throws KeyNotFoundException for an id that was not
				// loaded.
				result.Set(difficulties[(string)request.GetParameter("Id")]);
			});
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetDifficultyType");
		}
	}
}
