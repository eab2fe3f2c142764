/*
 * Holds named sets of candidate bonuses, or traits, and a selector UI for choosing one.
 * BonusEntryData pairs an id and a display name with its CandidateBonusData, and BonusSetData is
 * an ordered list of such entries. BonusSetSelector fetches its set by name through a query in
 * Start, picks an entry one frame later, and on each change writes the localized name and the
 * generated effect text and dispatches SELECTED_TRAITS_CHANGED. Two selectors can be linked
 * through otherSelector; each move then skips entries whose bonus type equals the other's current
 * one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Candlelight.UI;
using Common.Xml;
using Common;
using I2.Loc;
using Common.Query;

namespace Game {
	public class BonusEntryData {
		private readonly string id;

		public string Id {
			get {
				return id;
			}
		}

		private readonly string displayName;

		public string LocalizedDisplayName {
			get {
				return ResolveLocalizedDisplayName(displayName);
			}
		}

		/// <summary>
		/// A display name "Bold" reads the term "Traits/Bold".
		/// </summary>
		public static string ResolveLocalizedDisplayName(string displayName) {
			return LocalizationCenter.GetTranslation("Traits/" + displayName);
		}

		private readonly CandidateBonusData bonusData;

		public CandidateBonusData Bonus {
			get {
				return bonusData;
			}
		}

		public BonusEntryData(string id, string displayName, CandidateBonusData bonusData) {
			this.id = id;
			this.displayName = displayName;
			this.bonusData = bonusData;
		}
	}

	public class BonusSetData {
		private readonly string name;

		public string Name {
			get {
				return name;
			}
		}

		private readonly List<BonusEntryData> entries;

		public BonusEntryData GetAt(int index) {
			return entries[index];
		}

		public BonusSetData(string name) {
			this.name = name;
			entries = new List<BonusEntryData>();
		}

		public void Add(BonusEntryData entry) {
			entries.Add(entry);
		}

		public int EntryCount {
			get {
				return entries.Count;
			}
		}

		/// <summary>
		/// Linear search that returns the first entry with a matching id, or null if there is none.
		/// </summary>
		public BonusEntryData Find(string entryId) {
			for(int i = 0; i < entries.Count; ++i) {
				if(entries[i].Id.Equals(entryId)) {
					return entries[i];
				}
			}

			return null;
		}
	}

	public class BonusSetSelector : MonoBehaviour {
		#region private properties
		[SerializeField]
		private string setName = ContextKeys.TRAITS;

		[SerializeField]
		private Text entryNameLabel;

		[SerializeField]
		private HyperText effectLabel;

		[SerializeField]
		private BonusSetSelector otherSelector;

		/// <summary>
		/// Start index. The first entry is shown by SelectNextEntry, so the default of 0 actually
		/// displays index 1, or later if the linked selector holds that entry's type.
		/// </summary>
		[SerializeField]
		private int selectedEntry;

		/// <summary>
		/// Sent as INDEX with every notification to tell listeners which bonus slot this selector
		/// fills.
		/// </summary>
		[SerializeField]
		private int candidateBonusIndex;

		private BonusSetData bonusSet;
		#endregion

		#region private methods
		private void Awake() {
			Assertion.AssertNotEmpty(setName);
			Assertion.AssertNotNull(entryNameLabel);
			Assertion.AssertNotNull(effectLabel);
			Assertion.Assert(this != otherSelector);
		}

		private void Start() {
			IQueryRequest query = QuerySystem.Start(QueryKeys.GET_BONUS_SET);
			query.AddParameter(QueryParameterKeys.NAME, setName);

			bonusSet = QuerySystem.Complete<BonusSetData>(query);

			Assertion.AssertNotNull(bonusSet);

			// Can just set the values here, but in the interest of avoiding undefined behavior we're going to
			// set these values once the gameobject is done processing its Awake and Start routines.
			StartCoroutine(PrepareInitialEntry());
		}

		private IEnumerator PrepareInitialEntry() {
			yield return null;

			SelectNextEntry();
		}

		public void SelectNamedEntry(string id) {
			BonusEntryData entry = bonusSet.Find(id);

			if(entry != null) {
				for(int i = 0; i < bonusSet.EntryCount; ++i) {
					// BonusEntryData does not override Equals, so this finds the index of the very
					// instance Find returned.
					if(bonusSet.GetAt(i).Equals(entry)) {
						selectedEntry = i;
						break;
					}
				}

				UpdateDisplay();
			} else {
				Debug.Log("Minor error: BonusSetSelector#SelectNamedEntry( " + id + ") not found! Going with whatever was set.");
			}
		}

		public void SelectRandomEntry() {
			// The do-while always moves at least once and repeats while the type matches the
			// linked selector's. The set must therefore hold an entry of a different type, and the
			// other selector's set must be loaded, which holds once both Starts have run.
			do {
				selectedEntry = Random.Range(0, bonusSet.EntryCount);
			} while(otherSelector != null && SelectedBonusEntry.Bonus.Type == otherSelector.SelectedBonusEntry.Bonus.Type);

			UpdateDisplay();
		}

		public void SelectNextEntry() {
			do {
				// For example, with 5 entries index 4 goes to 0, and if entry 0 has the other
				// selector's type it goes on to 1.
				selectedEntry = (selectedEntry + 1) % bonusSet.EntryCount;
			} while(otherSelector != null && SelectedBonusEntry.Bonus.Type == otherSelector.SelectedBonusEntry.Bonus.Type);

			UpdateDisplay();
		}

		public void SelectPreviousEntry() {
			do {
				int index = selectedEntry - 1;
				// Index 0 wraps to the last entry.
				selectedEntry = (index < 0) ? (bonusSet.EntryCount - 1) : index;
			} while(otherSelector != null && SelectedBonusEntry.Bonus.Type == otherSelector.SelectedBonusEntry.Bonus.Type);

			UpdateDisplay();
		}

		public void UpdateDisplay() {
			// Nothing is shown before Start has loaded the set.
			if(bonusSet == null) {
				return;
			}

			BonusEntryData entry = bonusSet.GetAt(selectedEntry);

			entryNameLabel.text = entry.LocalizedDisplayName;
			// The stored type is converted to a CandidateBonusType, which builds the effect text
			// from the bonus data.
			CandidateBonusType bonusType = CandidateBonusType.Convert(entry.Bonus.Type);
			effectLabel.text = bonusType.GenerateDisplay(entry.Bonus);

			Common.Signal.Signal notification = GameSignals.SELECTED_TRAITS_CHANGED;

			notification.ClearParameters();
			notification.AddParameter(SignalParameterKeys.INDEX, candidateBonusIndex);
			notification.AddParameter(SignalParameterKeys.BONUS_ENTRY_DATA, entry);
			notification.Dispatch();
		}

		public int SelectedEntry {
			get {
				return selectedEntry;
			}
		}

		public BonusEntryData SelectedBonusEntry {
			get {
				return bonusSet.GetAt(SelectedEntry);
			}
		}
		#endregion
	}
}
