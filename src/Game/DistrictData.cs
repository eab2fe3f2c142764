/*
 * Holds one district's data as a mutable record. The constructor fixes the id, display name and
 * static data; the Add methods then append reputations, concerns, neighbor ids, patrons and
 * bonuses in call order. The read-only properties hand back the live lists as IEnumerable, so
 * entries added later also show through references taken earlier. PopulationWeight is settable and
 * always reads back at least 1.
 */
using Common;
using System.Collections.Generic;

namespace Game {
	public class DistrictData {
		private readonly string id;
		private readonly string displayName;
		private int populationWeight;
		private DistrictStaticData staticData;
		private readonly List<ReputationData> reputations;
		private readonly List<ConcernData> concerns;
		private readonly List<string> neighbors;
		private readonly List<PatronData> patrons;
		private readonly List<CandidateBonusData> bonuses;

		public DistrictData(string id, string displayName, DistrictStaticData staticData) {
			this.id = id;
			this.displayName = displayName;
			this.staticData = staticData;
			Assertion.AssertNotNull(this.staticData);

			// These capacities are only starting sizes; each list grows past them as items are
			// added.
			reputations = new List<ReputationData>(2);
			concerns = new List<ConcernData>(2);
			neighbors = new List<string>();
			patrons = new List<PatronData>(3);
			bonuses = new List<CandidateBonusData>();
		}

		public void AddReputation(ReputationData reputation) {
			reputations.Add(reputation);
		}

		/// <summary>
		/// Unlike the other Add methods, this one builds the ConcernData itself from a name and a
		/// value.
		/// </summary>
		public void AddConcern(string name, int value) {
			concerns.Add(new ConcernData(name, value));
		}

		public void AddNeighbor(string neighbor) {
			neighbors.Add(neighbor);
		}

		public void AddPatron(PatronData patron) {
			patrons.Add(patron);
		}

		public void AddBonus(CandidateBonusData bonus) {
			bonuses.Add(bonus);
		}

		public string Id {
			get {
				return id;
			}
		}

		public string DisplayName {
			get {
				return displayName;
			}
		}

		public string LocalizedDisplayName {
			get {
				// The translation key is the raw display name under the Districts/ path.
				return LocalizationCenter.GetTranslation("Districts/" + displayName);
			}
		}

		public IEnumerable<ReputationData> Reputations {
			get {
				return reputations;
			}
		}

		public IEnumerable<ConcernData> Concerns {
			get {
				return concerns;
			}
		}

		public IEnumerable<string> Neighbors {
			get {
				return neighbors;
			}
		}

		public IEnumerable<PatronData> Patrons {
			get {
				return patrons;
			}
		}

		public IEnumerable<CandidateBonusData> Bonuses {
			get {
				return bonuses;
			}
		}

		public int PopulationWeight {
			get {
				// Zero or negative weights read as 1, so an unset field gives 1 and the weight is
				// always positive.
				return populationWeight <= 0 ? 1 : populationWeight;
			}
			set {
				populationWeight = value;
			}
		}

		public DistrictStaticData StaticData {
			get {
				return staticData;
			}
		}
	}
}
