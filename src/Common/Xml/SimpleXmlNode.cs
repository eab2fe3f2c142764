/*
 * A light tree of XML elements in which each node has a tag name, ordered children and attributes
 * keyed by name. Nodes are found by tag from a node's children downward, and attributes are read
 * by name, where a missing one asserts.
 */
using System.Collections.Generic;

namespace Common.Xml
{
	public class SimpleXmlNode
	{
		private readonly string tagName;
		private readonly List<SimpleXmlNode> children = new List<SimpleXmlNode>();
		private readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

		public SimpleXmlNode(string tagName)
		{
			this.tagName = tagName;
		}

		public string TagName
		{
			get
			{
				return tagName;
			}
		}

		public List<SimpleXmlNode> Children
		{
			get
			{
				return children;
			}
		}

		/// <summary>
		/// Internal, so code outside this assembly reads attributes only through HasAttribute and
		/// GetAttribute.
		/// </summary>
		internal Dictionary<string, string> Attributes
		{
			get
			{
				return attributes;
			}
		}

		public bool HasAttribute(string name)
		{
			return attributes.ContainsKey(name);
		}

		// Direct children first, then their descendants in order; null when none has the tag.
		public SimpleXmlNode FindFirstNodeInChildren(string tagName)
		{
			foreach(SimpleXmlNode child in children) {
				if(child.TagName == tagName) {
					return child;
				}
			}
			// Each child's whole subtree is searched before the next child's, so a match deep
			// under the first child beats a grandchild of the second.
			foreach(SimpleXmlNode child in children) {
				SimpleXmlNode found = child.FindFirstNodeInChildren(tagName);
				if(found != null) {
					return found;
				}
			}
			return null;
		}

		// A missing attribute asserts and gives null.
		public string GetAttribute(string name)
		{
			string value;
			bool found = attributes.TryGetValue(name, out value);
			Assertion.Assert(found, tagName + " has no attribute " + name);
			return value;
		}
	}
}
