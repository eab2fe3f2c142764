/*
 * CandidateActionEntry is an immutable record of an action id, a display label and a description
 * key. CandidateActionSelector lets the player move through the entries it queries in Start,
 * wrapping at both ends. Every change of selection refreshes the icon and the localized
 * description, and dispatches CANDIDATE_ACTION_CHANGED with the selected id. The select methods
 * index entries, so they need Start to have run.
 */
using UnityEngine;
using UnityEngine.UI;
using Common.Query;
using Common.Signal;
using I2.Loc;

namespace Game {
	public class CandidateActionEntry {
		#region public constructors
		public CandidateActionEntry(string id, string displayLabel, string description) {
			this.id = id;
			this.displayLabel = displayLabel;
			this.description = description;
		}
		#endregion

		#region public properties
		public string Id {
			get {
				return id;
			}
		}

		public string DisplayLabel {
			get {
				return displayLabel;
			}
		}

		public string Description {
			get {
				return description;
			}
		}
		#endregion

		#region private properties
		private readonly string id;
		private readonly string displayLabel;
		private readonly string description;
		#endregion
	}

	public class CandidateActionSelector : MonoBehaviour {
		#region private properties
		[SerializeField]
		private Image actionIcon;

		[SerializeField]
		private Text descriptionLabel;

		private int selectedEntry;
		private CandidateActionEntry[] entries;
		#endregion

		#region private methods
		private void Awake() {
			Assertion.AssertNotNull(actionIcon);
			Assertion.AssertNotNull(descriptionLabel);
		}

		private void Start() {
			entries = QuerySystem.Query<CandidateActionEntry[]>(QueryKeys.GET_CANDIDATE_ACTION_ENTRIES);

			Assertion.Assert(entries.Length > 0);

			selectedEntry = 0;

			UpdateDisplay();
		}

		public void UpdateDisplay() {
			// Returns early when called before Start has loaded entries, or when the list is
			// empty.
			if(entries == null || entries.Length <= 0) {
				return;
			}

			CandidateActionEntry entry = SelectedEntry;

			actionIcon.sprite = SpritePool.ResolveSprite(QueryKeys.GET_ACTION_SPRITE, entry.Id);
			// Unlike AbilityDisplay, the term comes from the entry's description field, not from
			// its id.
			descriptionLabel.text = LocalizationManager.GetTermTranslation("ActionDescriptions/" + entry.Description);

			Signal notification = GameSignals.CANDIDATE_ACTION_CHANGED;

			notification.ClearParameters();
			notification.AddParameter(SignalParameterKeys.ACTION, entry.Id);
			notification.Dispatch();
		}

		public CandidateActionEntry SelectedEntry {
			get {
				return entries[selectedEntry];
			}
		}

		public void SelectNextEntry() {
			// Wraps forward; with 4 entries, index 3 goes to 0.
			selectedEntry = (selectedEntry + 1) % entries.Length;

			UpdateDisplay();
		}

		public void SelectPreviousEntry() {
			int index = selectedEntry - 1;
			// Wraps backward; index 0 goes to the last entry.
			selectedEntry = (index < 0) ? (entries.Length - 1) : index;

			UpdateDisplay();
		}

		public void SelectRandomEntry() {
			// The upper bound is exclusive, so the result is between 0 and Length - 1 and may
			// repeat the current index.
			selectedEntry = Random.Range(0, entries.Length);

			UpdateDisplay();
		}

		public void SelectNamedEntry(string id) {
			bool foundEntry = false;

			for(int i = 0; i < entries.Length; ++i) {
				// Takes the first entry whose id matches exactly. An unknown id leaves the
				// selection and the display unchanged and only logs.
				if(entries[i].Id.Equals(id)) {
					selectedEntry = i;
					foundEntry = true;
					break;
				}
			}

			if(foundEntry) {
				UpdateDisplay();
			} else {
				Debug.Log("Minor error: CandidateActionSelector#SelectNamedEntry( " + id + ") not found! Going with whatever was set before.");
			}
		}
		#endregion
	}
}
