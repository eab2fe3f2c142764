/*
 * Holds named integers, floats and strings in three lists and looks them up by name and type. A
 * holder can instead point to another holder's value of the same name, but these lookups only
 * return the holder and never follow that pointer.
 */
using System.Collections.Generic;

namespace Common
{
	public enum NamedValueType
	{
		INTEGER,
		FLOAT,
		STRING
	}

	// A named value, or a pointer to another holder's value of that name.
	public abstract class NamedValueHolder
	{
		public string Name { get; set; }

		public bool UseOtherHolder { get; set; }

		public string OtherHolderName { get; set; }
	}

	public class NamedValue<T> : NamedValueHolder
	{
		public T Value { get; set; }
	}

	public class NamedInt : NamedValue<int>
	{
	}

	public class NamedFloat : NamedValue<float>
	{
	}

	public class NamedString : NamedValue<string>
	{
	}

	public class NamedValueList<T> where T : NamedValueHolder
	{
		private readonly List<T> values = new List<T>();

		public void Add(T value)
		{
			values.Add(value);
		}

		// None when no value has the name.
		public T Get(string name)
		{
			// A linear search: with duplicate names the first one added wins, and a miss gives
			// null.
			return values.Find(value => value.Name == name);
		}
	}

	// Named integers, floats and strings.
	public class NamedValueLibrary
	{
		public NamedValueLibrary()
		{
			Integers = new NamedValueList<NamedInt>();
			Floats = new NamedValueList<NamedFloat>();
			Strings = new NamedValueList<NamedString>();
		}

		public NamedValueList<NamedInt> Integers { get; private set; }

		public NamedValueList<NamedFloat> Floats { get; private set; }

		public NamedValueList<NamedString> Strings { get; private set; }

		public NamedValueHolder Get(string name, NamedValueType type)
		{
			switch (type)
			{
				case NamedValueType.INTEGER:
					return Integers.Get(name);
				case NamedValueType.FLOAT:
					return Floats.Get(name);
				// Any type other than INTEGER or FLOAT, STRING included, searches the strings.
				default:
					return Strings.Get(name);
			}
		}
	}
}
