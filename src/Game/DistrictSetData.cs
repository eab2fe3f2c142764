/*
 * A named, ordered group of DistrictData with a population value and an unlock flag. Districts are
 * stored by id in insertion order, so they can be fetched by id or by position, and an id can be
 * mapped to its position. The unlock flag is decided once, in the constructor. Sets without an
 * achievement requirement are always unlocked; the others copy the named achievement's state at
 * that moment.
 */
using Common;
using Common.Query;

namespace Game
{
	public class DistrictSetData
	{
		private readonly string id;
		private readonly string displayName;
		private readonly int population;
		private readonly bool isUnlockedWithAchievement;
		private readonly string achievementName;
		private readonly bool isUnlocked;
		private readonly ListDictionary<string, DistrictData> container;

		public DistrictSetData (string id, string displayName, int population, bool isUnlockedWithAchievement, string achievementName)
		{
			this.id = id;
			this.displayName = displayName;
			this.population = population;
			this.isUnlockedWithAchievement = isUnlockedWithAchievement;
			this.achievementName = achievementName;
			isUnlocked = true;
			if(this.isUnlockedWithAchievement)
			{
				isUnlocked = CheckAchievement(achievementName);
			}
			container = new ListDictionary<string, DistrictData> ();
		}

		private bool CheckAchievement(string achievementName)
		{
			bool isUnlocked = false;
			// Scans the achievement view models for an exact name match; if none matches, the set
			// stays locked.
			var viewModel = Common.Query.QuerySystem.Query<ModelCollection<AchievementViewModel>>("GetAchievementViewModel");
			foreach(var item in viewModel)
			{
				if(item.Name.Equals(achievementName))
				{
					isUnlocked = item.IsUnlocked;
					break;
				}
			}
			return isUnlocked;
		}

		public void Add(DistrictData district)
		{
			container.Add (district.Id, district);
		}

		public DistrictData Get(string districtId)
		{
			// The assertion message names both this set's id and the missing district id.
			Assertion.Assert (container.ContainsKey (districtId), string.Format("Not found {0}.{1}", id, districtId));
			return container.GetWithKey (districtId);
		}

		public DistrictData GetAt(int index)
		{
			return container.GetAt (index);
		}

		public int ResolveIndex(string districtId)
		{
			for(int i = 0; i < container.Count; i++)
			{
				DistrictData district = container.GetAt (i);
				if (district.Id.Equals (districtId)) {
					return i;
				}
			}
			// A miss fails the assertion and, if execution continues, returns -1.
			Assertion.Assert (false, "Can't resolve index for the specified districtId: " + districtId);
			return -1;
		}

        public int Count
		{
			get
			{
				return container.Count;
			}
		}

		public string Id {
			get {
				return id;
			}
		}

		public string DisplayName {
			get {
				// Translates displayName as given, with no path prefix.
				return LocalizationCenter.GetTranslation (displayName);
			}
		}

		public int Population {
			get {
				return population;
			}
		}

		public bool IsUnlockedWithAchievement {
			get {
				return isUnlockedWithAchievement;
			}
		}

		public bool IsUnlocked {
			get {
				return isUnlocked;
			}
		}

		public string AchievementName {
			get {
				return achievementName;
			}
		}
	}
}
