/*
 * Reads two XML lists into plain data objects once and serves each through the query system under
 * its own resolver name, removing both names on destroy. Everything is parsed before registration,
 * so queries get answers only after this component's Awake has run. Each answer is a new array
 * built from the parsed list, so callers cannot add or remove entries.
 */
using System.Collections.Generic;

using UnityEngine;

using Common.Query;
using Common.Xml;

namespace Game
{
	// Loads the characters and the choices of starting funds from XML files under StreamingAssets at Awake and answers the queries for them.
	public class CharacterStaticDataPool : MonoBehaviour
	{
		[SerializeField, Tooltip("Relative to StreamingAssets")]
		private string charactersXmlPath;

		[SerializeField, Tooltip("Relative to StreamingAssets")]
		private string startingFundsXmlPath;

		private void Awake()
		{
			List<CharacterStaticData> characters = new List<CharacterStaticData>();
			foreach(SimpleXmlNode node in Utils.ReadStreamingAssetsXml(charactersXmlPath, "Characters").Children) {
				CharacterStaticData character = new CharacterStaticData();
				character.Id = node.GetAttribute("id");
				character.Name = node.GetAttribute("name");
				character.CharacterAvatar = node.GetAttribute("avatar");
				character.StartingTraitId = node.GetAttribute("trait");
				character.StartingFlawId = node.GetAttribute("flaw");
				character.StartingAction = node.GetAttribute("action");
				// The achievement gate is the presence of the attribute, not its value; without it
				// AchievementName stays null.
				character.IsUnlockedWithAchievement = node.HasAttribute("achievementName");
				character.AchievementName = character.IsUnlockedWithAchievement ? node.GetAttribute("achievementName") : null;
				characters.Add(character);
			}

			List<StartingFundsData> funds = new List<StartingFundsData>();
			foreach(SimpleXmlNode node in Utils.ReadStreamingAssetsXml(startingFundsXmlPath, "StartingFunds").Children) {
				StartingFundsData data = new StartingFundsData();
				data.FundsAmount = Utils.ParseIntAttribute(node, "amount");
				funds.Add(data);
			}

			// The resolvers capture these local lists, so the parsed data lives only inside the
			// two closures.
			QuerySystem.RegisterResolver("GetAllCharacterStaticData", (request, result) => result.Set(characters.ToArray()));
			QuerySystem.RegisterResolver("GetAllStartingFundsData", (request, result) => result.Set(funds.ToArray()));
		}

		/// <summary>
		/// Removing both names keeps later queries from reaching the closures of a destroyed
		/// component.
		/// </summary>
		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetAllCharacterStaticData");
			QuerySystem.RemoveResolver("GetAllStartingFundsData");
		}
	}
}
