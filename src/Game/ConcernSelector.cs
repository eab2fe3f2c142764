/*
 * Lets the player step through Concern.ALL and shows the chosen concern's icon and label. An
 * optional paired selector is checked after every Next, Previous or Random step, so that the two
 * move past each other's index. Every change ends in UpdateDisplay, which reads SelectedConcern.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	/// <summary>
	/// Concern Chooser
	/// - <c>ConcernSelector</c> is a component used for displaying a different 
	/// concern.
	/// </summary>
	public class ConcernSelector : MonoBehaviour
	{
		[SerializeField]
		private ConcernSelector otherSelector;
		[SerializeField]
		private Image concernIcon;
		[SerializeField]
		private Text concernLabel;

		private int selectedIndex;

		public Concern SelectedConcern
		{
			get
			{
				return Concern.ALL[selectedIndex];
			}
		}
		
		private void Awake()
		{
			Assertion.AssertNotNull(concernIcon);
			Assertion.AssertNotNull(concernLabel);
			
			selectedIndex = 0;

			// Before the other selector's Awake has run, its index still reads 0, so of two paired
			// selectors the first to wake moves to 1.
			if (otherSelector != null && otherSelector.selectedIndex == selectedIndex)
			{
				SelectNext();
			}
		}

		public void SelectNext()
		{
			do
			{
				// With 4 concerns, index 3 wraps to 0; if the other selector holds 0, the loop
				// steps on to 1.
				selectedIndex = (selectedIndex + 1) % Concern.ALL.Length;
			}
			while (otherSelector != null && otherSelector.selectedIndex == selectedIndex);
			
			UpdateDisplay();
		}

		public void SelectPrevious()
		{
			do
			{
				int newIndex = selectedIndex - 1;
				selectedIndex = newIndex < 0 ? Concern.ALL.Length - 1 : newIndex;
			}
			while (otherSelector != null && otherSelector.selectedIndex == selectedIndex);
			
			UpdateDisplay();
		}

		public void SelectRandom()
		{
			do
			{
				selectedIndex = Random.Range(0, Concern.ALL.Length);
			}
			while (otherSelector != null && otherSelector.selectedIndex == selectedIndex);
			
			UpdateDisplay();
		}
		
		public void SelectConcern(string concernName)
		{
			// Ids are matched exactly; an unknown name leaves both the selection and the display
			// unchanged.
			for (int i = 0; i < Concern.ALL.Length; i++)
			{
				if (Concern.ALL[i].Id.Equals(concernName))
				{
					selectedIndex = i;
					UpdateDisplay();
					break;
				}
			}
		}
		
		public void UpdateDisplay()
		{
			Concern selectedConcern = SelectedConcern;
			concernIcon.sprite = SpritePool.ResolveSprite("GetIssueIconSprite", selectedConcern.Id);
			concernLabel.text = selectedConcern.DisplayText;
		}
	}
}
