/*
 * Both overloads build the same "name: effect" line, one from static bonus data and one from a
 * candidate's bonus view model. The effect text comes from the bonus type's converter in each
 * case.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A trait's name and what it does.
	public class TraitSplashDisplay : MonoBehaviour
	{
		[SerializeField]
		private Text label;

		public void UpdateDisplay(BonusEntryData entry)
		{
			label.text = entry.LocalizedDisplayName + ": " + CandidateBonusType.Convert(entry.Bonus.Type).GenerateDisplay(entry.Bonus);
		}

		public void UpdateDisplay(CandidateBonusViewModel bonus)
		{
			label.text = BonusEntryData.ResolveLocalizedDisplayName(bonus.Id) + ": " + CandidateBonusType.Convert(bonus.Type).GenerateDisplay(bonus.Data);
		}

		public void DisplayAsEmpty()
		{
			label.text = null;
		}
	}
}
