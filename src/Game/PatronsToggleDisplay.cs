/*
 * Shows a district's patrons for one candidate in three tabs, plus an optional effect label and
 * relationship display for whichever tab is selected. Init must run before any update, because
 * every update reads the stored district and candidate. TogglePatron reacts only when the given
 * tab turns on: it changes the selection and refreshes the two detail views.
 */
using UnityEngine;
using UnityEngine.UI;

using Candlelight.UI;
using Common.Signal;

namespace Game
{
	public class PatronsToggleDisplay : MonoBehaviour
	{
		[SerializeField]
		private PatronTab[] patronTabs;
		[SerializeField]
		private KapitanRelationshipDisplay patronRelationshipDisplay;
		[SerializeField]
		private HyperText effectLabel;
		
		private DistrictViewModel district = null;
		private string candidateId = null;

		/// <summary>
		/// Starts at 0, the first patron, until a tab is toggled on.
		/// </summary>
		private int selectedPatronIndex;

		void Awake()
		{
			// Exactly three tabs are expected.
			Assertion.Assert(patronTabs.Length == 3);
		}

		public void Init(DistrictViewModel district, string candidateId)
		{
			this.district = district;
			this.candidateId = candidateId;

			UpdateDisplay();
		}

		public void UpdateDisplay()
		{
			UpdateTabs();
			UpdateEffectLabel();
			UpdateRelationshipDisplay();
		}

		private void UpdateTabs()
		{
			// Tabs are matched to patrons by position, so a district with more than three patrons
			// would index past the tab array.
			for (int i = 0; i < district.Patrons.Count; i++)
			{
				PatronViewModel patron = district.Patrons[i];
				patronTabs[i].UpdateDisplay(patron, candidateId);
			}
		}

		private void UpdateRelationshipDisplay()
		{
			if (patronRelationshipDisplay != null)
			{
				CandidateViewModel selectedCandidate = district.ParentDistrictsManager.ParentModelCenter.CandidatesManager.FindCandidate(candidateId);
				patronRelationshipDisplay.UpdateDisplay(district, selectedPatronIndex, selectedCandidate);
			}
		}

		private void ChangeAvatarSprite(Image image, DistrictViewModel district, PatronType type)
		{
			PatronViewModel patron = district.FindPatronByType(type);

			image.sprite = SpritePool.ResolveSprite("GetCharacterAvatarSprite", patron.AvatarId);
		}

		public void TogglePatron(int index)
		{
			// Calls for a tab turning off are ignored, so the previous selection stays.
			if (patronTabs[index].IsOn)
			{
				selectedPatronIndex = index;
				UpdateEffectLabel();
				UpdateRelationshipDisplay();
			}
		}

		private void UpdateEffectLabel()
		{
			Assertion.AssertNotNull(district);

			if (effectLabel != null)
			{
				PatronViewModel patron = district.Patrons[selectedPatronIndex];
				effectLabel.text = PatronUtils.ResolveEffectText(district, patron.Type, candidateId);
			}
		}
	}
}
