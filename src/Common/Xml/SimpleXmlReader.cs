/*
 * Parses XML text with LINQ to XML and copies it into a SimpleXmlNode tree, keeping local tag and
 * attribute names and trimmed attribute values.
 */
using System.Xml.Linq;

namespace Common.Xml
{
	public class SimpleXmlReader
	{
		// The root node's children are the document's top-level elements.
		public SimpleXmlNode Read(string xmlText)
		{
			XDocument document = XDocument.Parse(xmlText);
			SimpleXmlNode root = new SimpleXmlNode(string.Empty);
			root.Children.Add(ToNode(document.Root));
			return root;
		}

		private static SimpleXmlNode ToNode(XElement element)
		{
			SimpleXmlNode node = new SimpleXmlNode(element.Name.LocalName);
			foreach(XAttribute attribute in element.Attributes()) {
				// Namespace prefixes are dropped, so two attributes that differ only by namespace
				// collide and the later one wins.
				node.Attributes[attribute.Name.LocalName] = attribute.Value.Trim();
			}
			foreach(XElement child in element.Elements()) {
				node.Children.Add(ToNode(child));
			}
			return node;
		}
	}
}
