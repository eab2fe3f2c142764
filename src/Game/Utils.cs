/*
 * Helpers for reading XML from StreamingAssets, parsing integer attributes and finding components
 * on named scene objects.
 */
using System.Globalization;
using System.IO;

using UnityEngine;

using Common.Xml;

namespace Game
{
	public static class Utils
	{
		// The first element of that tag in an XML file under StreamingAssets.
		public static SimpleXmlNode ReadStreamingAssetsXml(string path, string tagName)
		{
			string xml = File.ReadAllText(Path.Combine(Application.streamingAssetsPath, path));
			return new SimpleXmlReader().Read(xml).FindFirstNodeInChildren(tagName);
		}

		public static int ParseIntAttribute(SimpleXmlNode node, string attribute)
		{
			// The invariant culture makes parsing the same on every locale; a non-numeric
			// attribute throws FormatException.
			return int.Parse(node.GetAttribute(attribute), CultureInfo.InvariantCulture);
		}

		public static T GetRequiredComponent<T>(string gameObjectName) where T : Component
		{
			GameObject gameObject = GameObject.Find(gameObjectName);
			Assertion.AssertNotNull(gameObject);
			// The null check lets the second assertion report the missing component instead of
			// GetComponent being called on a missing object.
			T component = gameObject == null ? null : gameObject.GetComponent<T>();
			Assertion.AssertNotNull(component);
			return component;
		}
	}
}
