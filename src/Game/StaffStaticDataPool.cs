/*
 * Each child of the StaffTypes element becomes one StaffStaticData, keyed by its type. The
 * resolver registered in Awake reads that dictionary until OnDestroy removes it.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Common.Query;
using Common.Xml;

namespace Game
{
	// Loads what each staff type is paid and can do from an XML file under StreamingAssets at Awake and answers "GetStaffStaticData" by type.
	public class StaffStaticDataPool : MonoBehaviour
	{
		[SerializeField, Tooltip("Relative to StreamingAssets")]
		private string staffXmlPath;

		private readonly Dictionary<StaffType, StaffStaticData> staffTypes = new Dictionary<StaffType, StaffStaticData>();

		private void Awake()
		{
			Assertion.AssertNotEmpty(staffXmlPath);

			SimpleXmlNode root = Utils.ReadStreamingAssetsXml(staffXmlPath, "StaffTypes");
			foreach(SimpleXmlNode node in root.Children) {
				StaffStaticData data = new StaffStaticData();
				// Enum.Parse is case-sensitive and throws on a name that StaffType lacks, so such
				// an entry stops the loading.
				data.Type = (StaffType)Enum.Parse(typeof(StaffType), node.GetAttribute("type"));
				data.Salary = Utils.ParseIntAttribute(node, "salary");
				data.CommandPrice = Utils.ParseIntAttribute(node, "commandPrice");
				data.MoveCount = Utils.ParseIntAttribute(node, "moves");
				data.ActionCount = Utils.ParseIntAttribute(node, "actions");
				data.AbilityDescription = node.GetAttribute("abilityDescription");
				// Each child of a staff node is one avatar, kept in document order by its name
				// attribute.
				data.Avatars = node.Children.ConvertAll(avatar => avatar.GetAttribute("name")).ToArray();
				// A type listed twice keeps its last entry.
				staffTypes[data.Type] = data;
			}

			QuerySystem.RegisterResolver("GetStaffStaticData", (request, result) => {
				// The indexer throws KeyNotFoundException for a type the file did not list.
				result.Set(staffTypes[(StaffType)request.GetParameter("Type")]);
			});
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetStaffStaticData");
		}
	}
}
