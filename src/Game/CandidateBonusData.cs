/*
 * Holds one candidate bonus read from XML: an id, a type, an optional display text id and an
 * ordered list of string key/value parameters. Parse builds the object from a CandidateBonus node
 * and adds each Parameter child in document order. Callers then read values by key with
 * GetParameter or its typed variants. GetParameter returns the first match, and the typed variants
 * turn a missing key into an assertion plus a fallback value.
 */
using Common.Xml;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class CandidateBonusData
	{
		private const string CANDIDATE_BONUS = "CandidateBonus";
		private const string PARAMETER = "Parameter";

		private const string ID = "id";
		private const string TYPE = "type";
		private const string DISPLAY_TEXT_ID = "displayTextId";

		private const string KEY = "key";
		private const string VALUE = "value";

		[SerializeField] private string id;
		[SerializeField] private string type;
		[SerializeField] private string displayTextId;
		[SerializeField] private List<ParameterData> parameters;

		public CandidateBonusData()
		{

		}

		/// <summary>
		/// Unlike the parameterless constructor, this one creates an empty parameter list, so
		/// AddParameter can be called at once.
		/// </summary>
		public CandidateBonusData(string id, string type)
		{
			this.id = id;
			this.type = type;
			this.parameters = new List<ParameterData>();
		}

		public string Id
		{
			get
			{
				return id;
			}
		}

		public string Type
		{
			get
			{
				return type;
			}
		}

		public void AddParameter(ParameterData parameter)
		{
			parameters.Add(parameter);
		}

		public int ParameterCount
		{
			get
			{
				return parameters.Count;
			}
		}

		public string DisplayTextId
		{
			get
			{
				return displayTextId;
			}
			set
			{
				displayTextId = value;
			}
		}

		public ParameterData GetParameterAt(int index)
		{
			return parameters[index];
		}

		/// <summary>
		/// Linear scan by key. When keys repeat, the earliest added entry wins, and null means no
		/// entry matched.
		/// </summary>
		public string GetParameter(string key)
		{
			for (int i = 0; i < parameters.Count; i++)
			{
				ParameterData param = parameters[i];

				if (param.Key.Equals(key))
				{
					return param.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// An empty value is treated like a missing key. Invariant culture makes "1.5" parse the
		/// same on every locale. If execution continues past the assertion, callers get NaN.
		/// </summary>
		public float GetParameterAsFloat(string key)
		{
			string param = GetParameter(key);
			if (!string.IsNullOrEmpty(param))
			{
				return float.Parse(param, System.Globalization.CultureInfo.InvariantCulture);
			}

			Assertion.Assert(false, string.Format("Can't find parameter with key \"{0}\".", key));
			return float.NaN;
		}

		/// <summary>
		/// Same lookup as the float variant. Unlike it, this passes no culture to int.Parse, and it
		/// falls back to 0 when the key is absent or empty.
		/// </summary>
		public int GetParameterAsInt(string key)
		{
			string param = GetParameter(key);
			if (!string.IsNullOrEmpty(param))
			{
				return int.Parse(param);
			}

			Assertion.Assert(false, string.Format("Can't find parameter with key \"{0}\".", key));
			return 0;
		}

		/// <summary>
		/// The node must be tagged CandidateBonus. DisplayTextId stays null when the attribute is
		/// absent, and children with any tag other than Parameter are ignored.
		/// </summary>
		public static CandidateBonusData Parse(SimpleXmlNode node)
		{
			Assertion.Assert(CANDIDATE_BONUS.Equals(node.TagName));

			string id = node.GetAttribute(ID);
			string type = node.GetAttribute(TYPE);
			string displayTextId = null;

			if (node.HasAttribute(DISPLAY_TEXT_ID))
			{
				displayTextId = node.GetAttribute(DISPLAY_TEXT_ID);
			}

			CandidateBonusData bonus = new CandidateBonusData(id, type);

			bonus.DisplayTextId = displayTextId;

			for (int i = 0; i < node.Children.Count; i++)
			{
				SimpleXmlNode child = node.Children[i];

				if (PARAMETER.Equals(child.TagName))
				{
					ParseParameter(bonus, child);
				}
			}

			return bonus;
		}


		private static void ParseParameter(CandidateBonusData bonus, SimpleXmlNode node)
		{
			string key = node.GetAttribute(KEY);
			string value = node.GetAttribute(VALUE);

			ParameterData param = new ParameterData(key, value);
			bonus.AddParameter(param);

		}
	}
}
