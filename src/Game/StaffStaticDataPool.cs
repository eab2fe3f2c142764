using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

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

			string xml = File.ReadAllText(Path.Combine(Application.streamingAssetsPath, staffXmlPath));
			SimpleXmlNode root = new SimpleXmlReader().Read(xml).FindFirstNodeInChildren("StaffTypes");
			foreach(SimpleXmlNode node in root.Children) {
				StaffStaticData data = new StaffStaticData();
				data.Type = (StaffType)Enum.Parse(typeof(StaffType), node.GetAttribute("type"));
				data.Salary = ParseInt(node, "salary");
				data.CommandPrice = ParseInt(node, "commandPrice");
				data.MoveCount = ParseInt(node, "moves");
				data.ActionCount = ParseInt(node, "actions");
				data.AbilityDescription = node.GetAttribute("abilityDescription");
				data.Avatars = node.Children.ConvertAll(avatar => avatar.GetAttribute("name")).ToArray();
				staffTypes[data.Type] = data;
			}

			QuerySystem.RegisterResolver("GetStaffStaticData", (request, result) => {
				result.Set(staffTypes[(StaffType)request.GetParameter("Type")]);
			});
		}

		private void OnDestroy()
		{
			QuerySystem.RemoveResolver("GetStaffStaticData");
		}

		private static int ParseInt(SimpleXmlNode node, string attribute)
		{
			return int.Parse(node.GetAttribute(attribute), CultureInfo.InvariantCulture);
		}
	}
}
