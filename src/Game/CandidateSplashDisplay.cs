/*
 * Fills a candidate splash panel from a CandidateViewModel. It covers the name and poster, a small
 * map of the selected district set, the starting district, the unique ability, two trait slots,
 * two platform issue slots, starting funds and staff slots. ShowAsEmpty puts placeholders in the
 * same widgets. When the EnableContentLocking game variable is on, a character or district set
 * that needs an achievement the player lacks is drawn dark grey with a substitute material.
 * District set data and achievement state are fetched through QuerySystem on each update, and no
 * results are cached.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using Common.Query;
using Common.Signal;

namespace Game
{
	class CandidateSplashDisplay : MonoBehaviour 
	{
		[SerializeField] private Text candidateNameLabel = null;
		[SerializeField] private Image poster = null;
		[SerializeField] private Image map = null;
		[SerializeField] private bool faceLeft = false;

		[SerializeField] private Text startingDistrictLabel = null;
		[SerializeField] private IconDisplay startingDistrictStructure = null;

		[SerializeField] private AbilityDisplay ability = null;
		[SerializeField] private TraitSplashDisplay[] traitDisplays = null;
		[SerializeField] private ConcernSimpleDisplay[] platformDisplays = null;

		[SerializeField] private Text startingFundsLabel = null;

		[SerializeField] private StaffSplashDisplay[] staffDisplays = null;

		[SerializeField] private Material colorOnly;

		private static readonly IntGameVariable STARTING_FUNDS = new IntGameVariable("StartingFunds");
	    private static readonly BoolGameVariable ENABLE_CONTENT_LOCKING = new BoolGameVariable("EnableContentLocking");
	    private static Color DARK_GREY = new Color(0.25f, 0.25f, 0.25f);

        void Awake()
		{
			Assertion.AssertNotNull(candidateNameLabel);
			Assertion.AssertNotNull(poster);
			Assertion.AssertNotNull(map);

			Assertion.AssertNotNull(startingDistrictLabel);
			Assertion.AssertNotNull(startingDistrictStructure);

			Assertion.AssertNotNull(ability);
			// Trait and platform slot counts are fixed at exactly two, and later code indexes
			// these arrays directly.
			Assertion.Assert(traitDisplays.Length == 2);
			Assertion.Assert(platformDisplays.Length == 2);

			Assertion.Assert(staffDisplays.Length > 0);

			Assertion.AssertNotNull(colorOnly);
		}

		private void ShowPoster()
		{
			poster.gameObject.Activate();
		}
		
		/// <summary>
		/// Starting funds shown here come from the StartingFunds game variable, not from any
		/// candidate.
		/// </summary>
		public void ShowAsEmpty()
		{
			candidateNameLabel.text = "...";
			string fromText = LocalizationCenter.GetTranslation("From");
			startingDistrictLabel.text = fromText + "...";

			map.gameObject.Deactivate();
			startingDistrictStructure.gameObject.Deactivate();

			ability.DisplayAsEmpty();

			for (int i = 0; i < traitDisplays.Length; i++)
				traitDisplays[i].DisplayAsEmpty();

			for (int i = 0; i < platformDisplays.Length; i++)
				platformDisplays[i].DisplayAsEmpty();

			UpdateStartingFunds(STARTING_FUNDS.Value);

			for (int i = 0; i < staffDisplays.Length; i++)
				staffDisplays[i].ShowAsEmpty();
		}

		/// <summary>
		/// The markup prefix comes before the comma-separated amount. UpdateTraitDisplay and
		/// UpdateDisplay both go through this method.
		/// </summary>
		private void UpdateStartingFunds(int funds)
		{
			startingFundsLabel.text = "<a name=\"Funds\"><quad class=\"funds\"></a> " + TextUtils.AsCommaSeparated(funds);
		}

		/// <summary>
		/// A null candidate leaves every widget as it was. Traits are filled from
		/// candidate.Bonuses. Funds use candidate.StartingMoney rather than the game variable.
		/// </summary>
		public void UpdateDisplay(CandidateViewModel candidate)
		{
			if(candidate == null)
			{
				return;
			}

			UpdateCandidateDisplay(candidate);
			UpdateMapDisplay(candidate);
			UpdateStartingDistrictDisplay(candidate);

			UpdateAbilityDisplay(candidate.UniqueAction);
			UpdatePlatformDisplays(candidate);
			UpdateTraitsDisplay(candidate);

			UpdateStartingFunds(candidate.StartingMoney);

			UpdateStaffDisplays(candidate);
			
		}



		/// <summary>
		/// Passes no disabled material, so through this overload the poster is never greyed, even
		/// for a locked character.
		/// </summary>
		public void UpdateCandidateDisplay(CandidateViewModel model)
		{
			UpdateCandidateDisplay(model, null);
		}

		public void UpdateCandidateDisplay(CandidateViewModel candidate, Material disabledMaterial)
		{
			candidateNameLabel.text = candidate.Name.ToUpper();
			poster.sprite = SpritePool.ResolveSprite("GetCharacterPosterSprite", candidate.CharacterData.CharacterAvatar);

            //Locking feature for achievement-unlocked content
            if (ENABLE_CONTENT_LOCKING.Value == true 
                && candidate.CharacterData.IsUnlockedWithAchievement == true
                && CheckAchievement(candidate.CharacterData.AchievementName) == false
                && disabledMaterial != null) {
                poster.material = disabledMaterial; 
                poster.color = DARK_GREY;
            }
            else {
                poster.material = null;
                poster.color = Color.white;
            }

			ShowPoster();

			if (faceLeft)
				this.poster.transform.SetXScale(-1);
			else
				this.poster.transform.SetXScale(1);
		}

        /// <summary>
        /// Reports true whenever locking is off, so every locked branch in this class only triggers
        /// when locking is enabled. Otherwise it searches achievements by exact name. A name that
        /// is not found asserts and counts as locked, because result stays false.
        /// </summary>
        private bool CheckAchievement(string achievementName)
        {
            if (ENABLE_CONTENT_LOCKING.Value == false)
            {
                return true;
            }
            else {
                bool found = false;
                bool result = false;
                ModelCollection<AchievementViewModel> achievements = QuerySystem.Query<ModelCollection<AchievementViewModel>>("GetAchievementViewModel");
                foreach (AchievementViewModel model in achievements)
                {
                    if (model.Name.Equals(achievementName))
                    {
                        result = model.IsUnlocked;
                        found = true;
                        break;
                    }
                }
                Assertion.Assert(found, "Achievement: " + achievementName + " not found! Perhaps a typo in the achievement name?");
                return result;
            }
        }

		/// <summary>
		/// With no district set selected, the method returns and the map keeps whatever it last
		/// showed. The sprite is looked up by the district set id itself. A locked set uses the
		/// colorOnly field, not a caller-supplied material.
		/// </summary>
		public void UpdateMapDisplay(CandidateViewModel candidate)
		{
			string activeDistrictSet = candidate.ParentCandidatesManager.ParentModelCenter.DistrictsManager.SelectedDistrictSet;

			if(string.IsNullOrEmpty(activeDistrictSet))
				return;

			IQueryRequest aRequest = QuerySystem.Start("GetDistrictSetDataById");
            aRequest.AddParameter("Id", activeDistrictSet);
            DistrictSetData aDistrictSetData = QuerySystem.Complete<DistrictSetData>(aRequest);

            string mapId = activeDistrictSet;

			if(!string.IsNullOrEmpty(activeDistrictSet))
			{
				if (string.IsNullOrEmpty(mapId))
				{
					map.gameObject.Deactivate ();
				}
				else
				{
					map.sprite = SpritePool.ResolveSprite("GetSmallMapSprite", mapId);
					map.gameObject.Activate ();

                    //Locking feature for achievement-unlocked district sets
                    if (ENABLE_CONTENT_LOCKING.Value == true
                        && aDistrictSetData.IsUnlockedWithAchievement == true
                        && CheckAchievement(aDistrictSetData.AchievementName) == false)
                    {
                        map.material = colorOnly;
                        map.color = DARK_GREY;
                    }
                    else
                    {
                        map.material = null;
                        map.color = Color.white;
                    }
				}
			}
		}

		/// <summary>
		/// With no starting district, a "From..." placeholder is shown and the structure icon is
		/// hidden. With no district set selected, the method returns and leaves the label
		/// unchanged. A locked district set falls back to the same placeholder, hiding the real
		/// district.
		/// </summary>
		public void UpdateStartingDistrictDisplay(CandidateViewModel candidate)
		{
			string fromText = LocalizationCenter.GetTranslation("From");	

			if(string.IsNullOrEmpty(candidate.StartingDistrict))
			{
				startingDistrictLabel.text = fromText +  "...";
				startingDistrictStructure.gameObject.Deactivate();
			}
			else
			{

				string activeDistrictSet = candidate.ParentCandidatesManager.ParentModelCenter.DistrictsManager.SelectedDistrictSet;

				if (string.IsNullOrEmpty(candidate.ParentCandidatesManager.ParentModelCenter.DistrictsManager.SelectedDistrictSet))
					return;

				IQueryRequest aRequest = QuerySystem.Start("GetDistrictSetDataById");
				aRequest.AddParameter("Id", activeDistrictSet);
				DistrictSetData aDistrictSetData = QuerySystem.Complete<DistrictSetData>(aRequest);

				//Locking feature for achievement-unlocked district sets
				if (aDistrictSetData.IsUnlockedWithAchievement == true
					&& CheckAchievement(aDistrictSetData.AchievementName) == false)
				{
					startingDistrictLabel.text = fromText + "...";
					startingDistrictStructure.gameObject.Deactivate();
				}
				else { 
					// District lookup needs both the selected set id and the candidate's district
					// id. The label becomes "From" plus a space plus the localized name.
					DistrictData districtData = CoreUtils.GetDistrictData(activeDistrictSet,candidate.StartingDistrict);
					startingDistrictLabel.text = fromText +  " " + districtData.LocalizedDisplayName;

					startingDistrictStructure.gameObject.Activate();
					startingDistrictStructure.UpdateDisplay(districtData.Id);
				}
			}
		}

		/// <summary>
		/// Issue i goes to platform slot i, so the candidate's issue order decides which slot shows
		/// which issue.
		/// </summary>
		public void UpdatePlatformDisplays(CandidateViewModel candidate)
		{
			for (int i = 0; i < candidate.Issues.Count; ++i)
			{
				var issue = candidate.Issues[i];
				Assertion.AssertNotEmpty(issue.Name);
				platformDisplays[i].UpdateDisplay(issue.Name, issue.Value);
			}
		}

		public void UpdateStartingFundsDisplay(CandidateViewModel candidate)
		{
			startingFundsLabel.text = " <a name=\"Funds\"><quad class=\"funds\"></a> " + TextUtils.AsCommaSeparated(candidate.StartingMoney);
		}

		/// <summary>
		/// Staff of type NONE are skipped and the rest are packed into consecutive slots. For staff
		/// [A, NONE, B], A fills slot 0 and B fills slot 1. Slots past the last filled one keep
		/// their previous content.
		/// </summary>
		public void UpdateStaffDisplays(CandidateViewModel candidate)
		{
			int counter = 0;
			for (int i = 0; i < candidate.StaffList.Count; ++i)
			{
				StaffViewModel staff = candidate.StaffList[i];

				if(staff.Type == StaffType.NONE)
					continue;

				staffDisplays[counter].UpdateDisplay(staff);
				counter++;
			}
		}

		/// <summary>
		/// Funds are recomputed from the StartingFunds variable, not from the candidate. A
		/// STARTING_FUNDS_MODIFIER bonus adds its "Amount" parameter: a base of 10000 with Amount
		/// 2000 shows 12,000. Any other bonus type resets the label to the base.
		/// </summary>
		public void UpdateTraitDisplay(int index, BonusEntryData bonusData)
		{
			traitDisplays[index].UpdateDisplay(bonusData);

			CandidateBonusType type = CandidateBonusType.Convert(bonusData.Bonus.Type);

			if(type == CandidateBonusType.STARTING_FUNDS_MODIFIER)
			{
				int startingFundModifier = bonusData.Bonus.GetParameterAsInt("Amount");
				UpdateStartingFunds(STARTING_FUNDS.Value + startingFundModifier);

			}
			else
			{
				UpdateStartingFunds(STARTING_FUNDS.Value);
			}
		}

		/// <summary>
		/// Slots beyond the candidate's bonus count are skipped, so they keep whatever they showed
		/// before.
		/// </summary>
		private void UpdateTraitsDisplay(CandidateViewModel candidate)
		{
			for (int i = 0; i < traitDisplays.Length; i++)
			{
				if(i >= candidate.Bonuses.Count)
					continue;
				traitDisplays[i].UpdateDisplay(candidate.Bonuses[i]);
			}
		}

		public void UpdateAbilityDisplay(string action)
		{
			ability.UpdateDisplay(action);
		}
	}
}
