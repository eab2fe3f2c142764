/*
 * Inspector-configured setup record for one candidate: character id, display name, starting
 * district, the player type key, starting money (default 10000), unique action (default "Settle"),
 * platform issues and staff. Every member is exposed read-only, but the Issues and StaffList
 * arrays are returned as the same array instances. Changing their elements therefore changes the
 * stored data.
 */
using System;
using UnityEngine;

namespace Game
{
	[Serializable]
	public class CandidateData
	{
		[SerializeField] private string characterId;
		[SerializeField] private string name;
		[SerializeField] private string startingDistrict;
		[SerializeField][Tooltip("This is the key that corresponds to player's PlayerType in GameVariables.xml")] private string playerTypeKey;
		[SerializeField][Tooltip("Currently not used for now. See GameVariable with key \"StartingFunds\"")] private int startingMoney = 10000;
		[SerializeField] private string uniqueAction = "Settle";

		[SerializeField] private IssueData[] issues;
		[SerializeField] private StaffData[] staffList;
		public string Name
		{
			get
			{
				return name;
			}
		}
		public StaffData[] StaffList
		{
			get
			{
				return staffList;
			}
		}
		public string StartingDistrict
		{
			get
			{
				return startingDistrict;
			}
		}
		public int StartingMoney
		{
			get
			{
				return startingMoney;
			}
		}
		public IssueData[] Issues
		{
			get
			{
				return issues;
			}
		}
		public string PlayerTypeKey
		{
			get
			{
				return playerTypeKey;
			}
		}
		public string CharacterId
		{
			get
			{
				return characterId;
			}
		}
		public string UniqueAction
		{
			get
			{
				return uniqueAction;
			}
		}
	}
}
