/*
 * Parses every district set, with its districts, neighbours, concerns, patrons and candidate
 * bonuses, into a list kept for the component's lifetime, then serves it through three named
 * queries. Sets keep their file order, so the index query follows the XML. Locking is decided at
 * query time, not at load. A set is open when it has no achievement, when the EnableContentLocking
 * game variable is off, or when an achievement with the matching name reports unlocked.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Common.Query;
using Common.Xml;

namespace Game
{
	// Loads the district sets from an XML file under StreamingAssets at Awake and answers the queries for them.
	public class DistrictSetDataPool : MonoBehaviour
	{
		[SerializeField, Tooltip("Relative to StreamingAssets")]
		private string districtSetsXmlPath;

		private static readonly BoolGameVariable ENABLE_CONTENT_LOCKING = new BoolGameVariable("EnableContentLocking");

		private readonly List<DistrictSetData> districtSets = new List<DistrictSetData>();

		private void Awake()
		{
			Assertion.AssertNotEmpty(districtSetsXmlPath);
			Parse();

			// Past the last set, the answer is null.
			QuerySystem.RegisterResolver("GetDistrictSetDataAtIndex", (request, result) => {
				int index = (int)request.GetParameter("Index");
				result.Set(index < districtSets.Count ? districtSets[index] : null);
			});

			QuerySystem.RegisterResolver("GetDistrictSetDataById", (request, result) => {
				string id = (string)request.GetParameter("Id");
				// Find returns null when no set has the id and returns the first match when
				// several do.
				result.Set(districtSets.Find(districtSet => districtSet.Id == id));
			});

			// Drawn among the sets not locked by content locking, as the map screen's random map is.
			QuerySystem.RegisterResolver("GetRandomDistrictSetData", (request, result) => {
				List<DistrictSetData> open = districtSets.FindAll(districtSet => !IsLocked(districtSet));
				// Random.Range with int arguments excludes its upper bound, so every open set can
				// be drawn.
				result.Set(open[UnityEngine.Random.Range(0, open.Count)]);
			});
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetDistrictSetDataAtIndex");
			QuerySystem.RemoveResolver("GetDistrictSetDataById");
			QuerySystem.RemoveResolver("GetRandomDistrictSetData");
		}

		private static bool IsLocked(DistrictSetData districtSet)
		{
			// A set without an achievement, or any set while locking is off, counts as open
			// without querying achievements.
			if (!districtSet.IsUnlockedWithAchievement || !ENABLE_CONTENT_LOCKING.Value)
			{
				return false;
			}
			ModelCollection<AchievementViewModel> achievements = QuerySystem.Query<ModelCollection<AchievementViewModel>>("GetAchievementViewModel");
			// Example: a set tied to achievement X stays locked unless an achievement named X
			// exists and is unlocked.
			return !achievements.Any(achievement => achievement.Name == districtSet.AchievementName && achievement.IsUnlocked);
		}

		private void Parse()
		{
			SimpleXmlNode root = Utils.ReadStreamingAssetsXml(districtSetsXmlPath, "DistrictSets");

			foreach(SimpleXmlNode setNode in root.Children) {
				// The presence of achievementName marks the set as achievement-gated; its value is
				// kept only in that case.
				bool locked = setNode.HasAttribute("achievementName");
				DistrictSetData districtSet = new DistrictSetData(setNode.GetAttribute("id"), setNode.GetAttribute("displayName"),
					Utils.ParseIntAttribute(setNode, "population"), locked, locked ? setNode.GetAttribute("achievementName") : null);

				// Each direct child of a set is parsed as a district, whatever its tag.
				foreach(SimpleXmlNode districtNode in setNode.Children) {
					districtSet.Add(ParseDistrict(districtNode));
				}
				districtSets.Add(districtSet);
			}
		}

		private static DistrictData ParseDistrict(SimpleXmlNode node)
		{
			DistrictData district = new DistrictData(node.GetAttribute("id"), node.GetAttribute("displayName"), new DistrictStaticData());
			district.PopulationWeight = Utils.ParseIntAttribute(node, "populationWeight");

			foreach(SimpleXmlNode child in node.Children) {
				// Unknown tags are ignored, and a repeated Neighbor, Concern, Patron or
				// CandidateBonus element calls its Add method again.
				switch(child.TagName) {
				case "Neighbor":
					district.AddNeighbor(child.GetAttribute("id"));
					break;
				case "Concern":
					district.AddConcern(child.GetAttribute("name"), Utils.ParseIntAttribute(child, "value"));
					break;
				case "Patron":
					district.AddPatron(ParsePatron(child));
					break;
				case "CandidateBonus":
					district.AddBonus(CandidateBonusData.Parse(child));
					break;
				}
			}
			return district;
		}

		// Its relationships, in candidate order.
		private static PatronData ParsePatron(SimpleXmlNode node)
		{
			PatronData patron = new PatronData(node.GetAttribute("name"), node.GetAttribute("avatarId"), PatronData.Convert(node.GetAttribute("type")));
			foreach(SimpleXmlNode relationship in node.Children) {
				patron.AddRelationship(Utils.ParseIntAttribute(relationship, "value"));
			}
			return patron;
		}
	}
}
