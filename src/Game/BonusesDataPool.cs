/*
 * Loads bonus sets from an XML file under StreamingAssets once in Awake and serves them through
 * the query system. Parse walks the Bonuses root, ParseBonusSet collects each set's Entry nodes,
 * and ParseEntry builds one entry with its optional candidate bonus, filling bonusSetMap keyed by
 * set name. The three resolvers registered after parsing read that map, so queries only see data
 * loaded at startup, and OnDestroy removes the same resolver names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Query;
using Common.Xml;
using UnityEngine;

namespace Game
{
	internal class BonusesDataPool : MonoBehaviour
	{
		public const string TRAITS = "Traits";
		public const string FLAWS = "Flaws";
		private const string BONUS_SET = "BonusSet";
		private const string NAME = "name";
		private const string ENTRY = "Entry";
		private const string ID = "id";
		private const string DISPLAY_NAME = "displayName";
		private const string CANDIDATE_BONUS = "CandidateBonus";

		/// <summary>
		/// Joined to Application.streamingAssetsPath with a slash, so it must be a path inside that
		/// folder rather than an absolute one.
		/// </summary>
		[SerializeField, Tooltip("Relative to StreamingAssets")]
		private string bonusesXmlPath;

		/// <summary>
		/// Keyed by each BonusSet's name attribute; a later set with the same name replaces an
		/// earlier one.
		/// </summary>
		private Dictionary<string,BonusSetData> bonusSetMap;

		private void Awake ()
		{
			Assertion.AssertNotEmpty(bonusesXmlPath);
			bonusSetMap = new Dictionary<string,BonusSetData>();

			// Parsing runs before the resolvers are registered, so no query can reach an empty
			// map.
			Parse();

			QuerySystem.RegisterResolver("GetBonusSet", delegate(IQueryRequest request, IMutableQueryResult result) {
				string name = (string)request.GetParameter("Name");
				// The dictionary is indexed directly, so an unknown set name throws
				// KeyNotFoundException instead of yielding null.
				result.Set(bonusSetMap[name]);
			});

			QuerySystem.RegisterResolver("GetBonusEntry", delegate(IQueryRequest request, IMutableQueryResult result) {
				string entryId = request.GetParameter("Id") as string;
				result.Set(FindBonusEntry(entryId));
			});

			QuerySystem.RegisterResolver("GetRandomBonusEntry", delegate(IQueryRequest request, IMutableQueryResult result) {
				string name = (string)request.GetParameter("Name");
				BonusSetData bonusSetData = bonusSetMap[name];
				// The int overload of Random.Range excludes its upper bound, so the index runs
				// from 0 to EntryCount - 1; for a set of 4 entries it picks 0, 1, 2 or 3.
				int index = UnityEngine.Random.Range(0, bonusSetData.EntryCount);
				result.Set(bonusSetData.GetAt(index));
			});
		}
	
		private void OnDestroy ()
		{
			QuerySystem.RemoveResolver("GetBonusSet");
			QuerySystem.RemoveResolver("GetBonusEntry");
			QuerySystem.RemoveResolver("GetRandomBonusEntry");
		}

		private void Parse ()
		{
			string path = Application.streamingAssetsPath + "/" + bonusesXmlPath;
			string xml = File.ReadAllText(path);

			SimpleXmlReader reader = new SimpleXmlReader();
			SimpleXmlNode root = reader.Read(xml).FindFirstNodeInChildren("Bonuses");

			// Only direct children of the first Bonuses node are read, and children with other
			// tags are skipped.
			for (int i = 0; i < root.Children.Count; ++i)
			{
				SimpleXmlNode child = root.Children[i];
				if (BONUS_SET.Equals(child.TagName))
				{
					BonusSetData data = ParseBonusSet(child);
					bonusSetMap[data.Name] = data;
				}
			}
		}
	
		private BonusSetData ParseBonusSet (SimpleXmlNode node)
		{
			string name = node.GetAttribute(NAME);
			BonusSetData data = new BonusSetData(name);
		
			for (int i = 0; i < node.Children.Count; ++i)
			{
				SimpleXmlNode child = node.Children[i];
				if (ENTRY.Equals(child.TagName))
				{
					BonusEntryData entry = ParseEntry(child);
					data.Add(entry);
				}
			}
		
			return data;
		}
	
		private BonusEntryData ParseEntry (SimpleXmlNode node)
		{
			string id = node.GetAttribute(ID);
			string displayName = node.GetAttribute(DISPLAY_NAME);

			// Stays null when the entry has no CandidateBonus child; when there are several, the
			// break means only the first is parsed.
			CandidateBonusData candidateBonus = null;
			for (int i = 0; i < node.Children.Count; ++i)
			{
				SimpleXmlNode child = node.Children[i];
				if (CANDIDATE_BONUS.Equals(child.TagName))
				{
					candidateBonus = CandidateBonusData.Parse(child);
					break;
				}
			}

			return new BonusEntryData(id, displayName, candidateBonus);
		}

		private BonusEntryData FindBonusEntry (string entryId)
		{
			// Sets are searched in dictionary enumeration order and the first match is returned,
			// so if an id appears in two sets, neither is guaranteed to win.
			foreach (KeyValuePair<string,BonusSetData> kvp in bonusSetMap)
			{
				BonusSetData bonusSetData = kvp.Value;
				BonusEntryData bonusEntryData = bonusSetData.Find(entryId);
				if (bonusEntryData != null)
				{
					return bonusEntryData;
				}
			}

			// Reached only when no set holds the id; after the assertion the caller gets null.
			Assertion.Assert(false, "Can't find BonusEntryData with ID: " + entryId);
			return null;
		}
	}
}
