/*
 * Serves game variables as strings from an XML file in the streaming assets, loaded lazily on
 * first request, and converts them to int, float or bool on demand.
 */
using System.Collections.Generic;
using System.Globalization;

using Common.Xml;

namespace Game
{
	// Read from the streaming assets at the first request, and again when the streaming assets are elsewhere.
	public static class GameVariablesQuery
	{
		private const string FILE_NAME = "GameVariables.xml";

		private static Dictionary<string, string> variables;

		private static string loadedFrom;

		public static string Get(string key)
		{
			if(variables == null || loadedFrom != UnityEngine.Application.streamingAssetsPath) {
				Load();
			}
			string value;
			// An unknown key fails the assertion, and value is then left null.
			bool found = variables.TryGetValue(key, out value);
			Assertion.Assert(found, "Unknown game variable " + key);
			return value;
		}

		public static int GetInt(string key)
		{
			return int.Parse(Get(key), CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key)
		{
			// Invariant culture makes a value such as 1.5 parse the same on any device locale.
			return float.Parse(Get(key), CultureInfo.InvariantCulture);
		}

		public static bool GetBool(string key)
		{
			return bool.Parse(Get(key));
		}

		private static void Load()
		{
			SimpleXmlNode root = Utils.ReadStreamingAssetsXml(FILE_NAME, "GameVariables");

			loadedFrom = UnityEngine.Application.streamingAssetsPath;
			variables = new Dictionary<string, string>();
			foreach(SimpleXmlNode node in root.Children) {
				// A later node with the same key overwrites the earlier value.
				variables[node.GetAttribute("key")] = node.GetAttribute("value");
			}
		}
	}
}
