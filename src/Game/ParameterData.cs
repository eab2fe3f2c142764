/*
 * String key/value pair used for bonus parameters, built on SerializedKeyValue.
 */
using System;
using Common;

namespace Game
{
	[Serializable]
	public class ParameterData : SerializedKeyValue<string, string>
	{
		public ParameterData()
		{
		}

		public ParameterData(string key, string value)
		{
			Key = key;
			Value = value;
		}
	}
}
