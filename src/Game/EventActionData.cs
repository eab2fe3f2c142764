/*
 * Reads one action's XML node: its type attribute, plus its Int, Float and String children into a
 * NamedValueLibrary; children with other tags are skipped.
 */
using Common;
using Common.Xml;

namespace Game
{
	// An action of a choice: its type's full name and its variables; a variable with "other" takes the event's variable of that name.
	public class EventActionData
	{
		public EventActionData(SimpleXmlNode node)
		{
			Type = node.GetAttribute("type");
			Variables = ReadVariables(node);
		}

		public string Type { get; private set; }

		public NamedValueLibrary Variables { get; private set; }

		public static NamedValueLibrary ReadVariables(SimpleXmlNode node)
		{
			NamedValueLibrary library = new NamedValueLibrary();
			foreach (SimpleXmlNode child in node.Children)
			{
				switch (child.TagName)
				{
					case "Int":
						library.Integers.Add(Read(new NamedInt(), child, value => int.Parse(value)));
						break;
					case "Float":
						// Floats parse with the invariant culture, so a decimal point reads the
						// same under any locale.
						library.Floats.Add(Read(new NamedFloat(), child, value => float.Parse(value, System.Globalization.CultureInfo.InvariantCulture)));
						break;
					case "String":
						library.Strings.Add(Read(new NamedString(), child, value => value));
						break;
				}
			}
			return library;
		}

		private static T Read<T, TValue>(T named, SimpleXmlNode node, System.Func<string, TValue> parse) where T : NamedValue<TValue>
		{
			named.Name = node.GetAttribute("name");
			// With an "other" attribute the value attribute is never read, so such a node needs
			// only name and other.
			named.UseOtherHolder = node.HasAttribute("other");
			if (named.UseOtherHolder)
			{
				named.OtherHolderName = node.GetAttribute("other");
			}
			else
			{
				named.Value = parse(node.GetAttribute("value"));
			}
			return named;
		}
	}
}
