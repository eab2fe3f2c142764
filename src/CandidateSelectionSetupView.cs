/*
 * Drives the candidate picker in game setup. It loads every character's static data in Start,
 * keeps an index into that array, and on each selection applies the character's starting trait,
 * flaw and action to the selectors, passes the id on, then refreshes the name, story text and
 * selectors. Random picks, made on START_UI_SETUP and START_NEW_GAME, step past achievement-locked
 * characters when content locking is on. A locked character shows its unlock text and disables the
 * confirm and step buttons. DoNext copies the chosen action and bonuses to candidate 1, then hands
 * over to map selection.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Common.Query;
using Common.Signal;
using Game;


public class CandidateSelectionSetupView : CandidateSelectionSetupViewViewBase
{
	[SerializeField]
	private InputField nameField;
	
	[SerializeField]
	private Text storyLabel;

	[SerializeField]
	private CandidateActionSelector actionSelector;
	
	[SerializeField]
	private BonusSetSelector[] bonusSelectors;

	[SerializeField]
	private Button nextButton;

	[SerializeField]
	private Button traitNextButton;
	[SerializeField]
	private Button traitPreviousButton;
	[SerializeField]
	private Button flawNextButton;
	[SerializeField]
	private Button flawPreviousButton;
	[SerializeField]
	private Button actionNextButton;
	[SerializeField]
	private Button actionPreviousButton;

	[SerializeField]
	private Text backstoryLabel;

	/// <summary>
	/// Index into allCharacters. Stepping wraps at both ends, so the index stays in range once
	/// allCharacters is filled.
	/// </summary>
	private int currentIndex;
	/// <summary>
	/// Set by Select. When content locking is on, ResolveRandomIndex also sets it as a side effect
	/// of its search.
	/// </summary>
	private CharacterStaticData currentCharacterData;

	/// <summary>
	/// Filled in Start, so stepping, random picks and ResetGame all need Start to have run first.
	/// </summary>
	private CharacterStaticData[] allCharacters;

	private readonly BoolGameVariable ENABLE_CONTENT_LOCKING = new BoolGameVariable("EnableContentLocking");

	public override void Awake()
	{
		base.Awake();

		Assertion.AssertNotNull(nameField);
		Assertion.AssertNotNull(storyLabel);
		Assertion.AssertNotNull(actionSelector);
		Assertion.Assert(bonusSelectors.Length > 0);
		Assertion.AssertNotNull(backstoryLabel);

		currentIndex = 0;
		
		// Each listener added here is removed in OnDestroy. The two lists must stay in step, or a
		// destroyed view keeps receiving signals.
		GameSignals.START_NEW_GAME.AddListener(ResetGame);
		GameSignals.LANGUAGE_CHANGED.AddListener(OnLanguageChanged);
		GameSignals.SELECTED_TRAITS_CHANGED.AddListener(UpdateStoryLabel);
		GameSignals.CLEAR_SETUP_PANELS.AddListener(OnClearSetupPanels);
		GameSignals.START_UI_SETUP.AddListener(OnStartUiSetup);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		
		GameSignals.START_NEW_GAME.RemoveListener(ResetGame);
		GameSignals.LANGUAGE_CHANGED.RemoveListener(OnLanguageChanged);
		GameSignals.SELECTED_TRAITS_CHANGED.RemoveListener(UpdateStoryLabel);
		GameSignals.CLEAR_SETUP_PANELS.RemoveListener(OnClearSetupPanels);
		GameSignals.START_UI_SETUP.RemoveListener(OnStartUiSetup);
	}
	
	public override void Start()
	{
		base.Start();

		allCharacters = QuerySystem.Query<CharacterStaticData[]>("GetAllCharacterStaticData");
		backstoryLabel.text = LocalizationCenter.GetTranslation("Backstory");

		Assertion.Assert(allCharacters.Length > 0);
	}

	public override void InitializeCandidatesExecuted()
	{
	}

	private void ResetGame(ISignalParameters parameters)
	{
		// Picks a new index and randomizes the bonuses but does not call Select, so the display
		// and the character id stay unchanged until a later selection.
		currentIndex = ResolveRandomIndex();

		for (int i = 0; i < bonusSelectors.Length; i++)
		{
			bonusSelectors[i].SelectRandomEntry ();
		}
	}

	/// <summary>
	/// Linear search that returns the first matching id. An unknown id fails the assertion and
	/// returns -1, which is not a valid array index.
	/// </summary>
	private int ResolveIndex(string characterId)
	{
		for (int i = 0; i < allCharacters.Length; i++)
		{
			if (allCharacters[i].Id.Equals(characterId))
			{
				return i;
			}
		}

		Assertion.Assert(false, "Can't resolve index for " + characterId);
		return -1;
	}

	private int ResolveRandomIndex()
	{
		// With int arguments Range excludes the upper bound, so the start index is 0 to Length-1.
		var index = UnityEngine.Random.Range(0, allCharacters.Length);
		var attempts = 0;

		if (ENABLE_CONTENT_LOCKING.Value)
		{
			// validate that we have something that's unlocked
			currentCharacterData = allCharacters[index];
			// Walks forward from the random start, wrapping to 0 after the last entry, until it
			// finds an entry that is non-null and not locked behind an unearned achievement. After
			// 50 steps it stops and returns whatever index it has reached. Example: with 4
			// characters, a locked entry 3 and an unlocked entry 0, one step turns 3 into 0.
			while (attempts < 50 && (
				       currentCharacterData == null || (
					       currentCharacterData.IsUnlockedWithAchievement && !CheckAchievementUnlock(
						       currentCharacterData.AchievementName))))
			{
				attempts++;
				if (index == allCharacters.Length - 1)
				{
					index = 0;
				}
				else
				{
					index++;
				}

				currentCharacterData = allCharacters[index];
			}
		}

		return index;
	}

	public string NameValue
	{
		set
		{
			ExecuteSetPlayerCandidateName(value);
		}
	}

	public void SelectPreviousCandidate()
	{
		var newIndex = currentIndex - 1;
		// Example with 5 characters: from index 0, newIndex is -1, which wraps to 4.
		currentIndex = newIndex < 0 ? allCharacters.Length - 1 : newIndex;
		Select(currentIndex);
	}

	public void SelectNextCandidate()
	{
		// Example with 5 characters: from index 4, (4+1)%5 gives 0.
		currentIndex = (currentIndex + 1) % allCharacters.Length;
		Select(currentIndex);
	}

	private void Select(int index)
	{
		currentCharacterData = allCharacters[index];
		// The defaults are applied before the id is passed on and the display refreshed, so the
		// refresh shows the character's own starting choices.
		SetupDefaultCandidateAttributes();
		
		ExecuteSetPlayerCharacterId(currentCharacterData.Id);
		
		UpdateDisplay();
	}

	private void SetupDefaultCandidateAttributes()
	{
		// An empty id leaves the selector's current entry in place rather than clearing it.
		if (!string.IsNullOrEmpty(currentCharacterData.StartingTraitId))
		{
			bonusSelectors[0].SelectNamedEntry(currentCharacterData.StartingTraitId);
		}
		
		if (!string.IsNullOrEmpty(currentCharacterData.StartingFlawId))
		{
			bonusSelectors[1].SelectNamedEntry(currentCharacterData.StartingFlawId);
		}
		
		if (!string.IsNullOrEmpty(currentCharacterData.StartingAction))
		{
			actionSelector.SelectNamedEntry(currentCharacterData.StartingAction);
		}
	}
	
	private void UpdateDisplay()
	{
		
		if (currentCharacterData != null)
		{
			nameField.text = currentCharacterData.Name;
			UpdateStoryLabel();
		}

		for (int i = 0; i < bonusSelectors.Length; i++)
		{
			bonusSelectors[i].UpdateDisplay ();
		}

		actionSelector.UpdateDisplay();
	}

	private void UpdateStoryLabel()
	{
		// Cleared first because the unlocked branch builds the text with +=.
		storyLabel.text = string.Empty;
		if (currentCharacterData != null)
		{
			if (ENABLE_CONTENT_LOCKING.Value &&
			    currentCharacterData.IsUnlockedWithAchievement &&
			    !CheckAchievementUnlock(currentCharacterData.AchievementName))
			{
				// The translated text serves as the format string, with the achievement name as
				// argument {0}. Three newlines are prepended to it.
				storyLabel.text = string.Format("\n\n\n" + LocalizationCenter.GetTranslation("UnlockedWith"),
				                                currentCharacterData.AchievementName);
				// Disables nextButton and the trait, flaw and action step buttons. Candidate
				// stepping is not affected, so the player can still move to another character.
				ToggleButtonInteractability(false);
			}
			else
			{
				ToggleButtonInteractability(true);
				// add descriptions for the selected traits.
				for (int i = 0; i < bonusSelectors.Length; i++)
				{
					var selectedEntry = bonusSelectors[i].SelectedBonusEntry;
					// Appends one description per selector, looked up under "TraitDescriptions/"
					// plus the entry id, each followed by a blank line.
					storyLabel.text += LocalizationCenter.GetTranslation("TraitDescriptions/" +
						selectedEntry.Id) + "\n\n";
				}
			}
		}
	}

	private void ToggleButtonInteractability(bool interactable)
	{
		nextButton.interactable = interactable;
		traitPreviousButton.interactable = interactable;
		traitNextButton.interactable = interactable;
		flawPreviousButton.interactable = interactable;
		flawNextButton.interactable = interactable;
		actionPreviousButton.interactable = interactable;
		actionNextButton.interactable = interactable;

		// change the title as well.
		if (interactable)
		{
			backstoryLabel.text = LocalizationCenter.GetTranslation("Backstory");
		}
		else
		{
			backstoryLabel.text = LocalizationCenter.GetTranslation("Information");
		}
	}

	private bool CheckAchievementUnlock(string achievementName)
	{
		// With locking off, every achievement counts as unlocked, so callers need no separate
		// check.
		if (!ENABLE_CONTENT_LOCKING.Value) { return true; }
		
		var found = false;
		var isUnlocked = false;
		var list = QuerySystem.Query<ModelCollection<AchievementViewModel>>("GetAchievementViewModel");
		foreach (var achievementViewModel in list)
		{
			if (achievementViewModel.Name.Equals(achievementName))
			{
				isUnlocked = achievementViewModel.IsUnlocked;
				found = true;
				break;
			}
		}

		// A name missing from the list fails the assertion and returns false, which treats the
		// character as locked.
		Assertion.Assert(found, "Achievement: " + achievementName + " not found! Perhaps a typo in the achievement name?");
		return isUnlocked;
	}
	
	/// <summary>
	/// Adapter that lets the parameterless refresh serve as a SELECTED_TRAITS_CHANGED listener.
	/// </summary>
	private void UpdateStoryLabel(ISignalParameters parameters)
	{
		UpdateStoryLabel();
	}

	public void DoNext()
	{	
		ExecuteSetCandidate1UniqueAction(actionSelector.SelectedEntry.Id);
		// Clears before adding, so repeated calls replace the bonuses instead of stacking them.
		// The assertion then expects exactly one bonus per selector, two in all.
		ExecuteClearCandidate1Bonus();
		for (int i = 0; i < bonusSelectors.Length; i++)
		{
			var selectedTrait = bonusSelectors[i].SelectedBonusEntry;
			var bonus = CandidateBonusController.CreateNonBindedCandidateBonus(selectedTrait.Bonus);
			ExecuteAddCandidate1Bonus(bonus);
		}
		
		Assertion.Assert(CandidatesManager.Candidate1.Bonuses.Count == 2);

		// Closes this panel before opening map selection.
		GameSignals.CLOSE_CANDIDATE_SELECTION_SETUP.Dispatch();
		GameSignals.OPEN_MAP_SELECTION_SETUP.Dispatch();
	}
	
	public void DoPrevious()
	{
		// Clears parameters left on this shared signal by any earlier dispatch, then adds both
		// callbacks under the names the transition reads.
		GameSignals.REQUEST_SCENE_TRANSITION.ClearParameters();
		GameSignals.REQUEST_SCENE_TRANSITION.AddParameter("TransitionAction", new Action(TransitionAction));
		GameSignals.REQUEST_SCENE_TRANSITION.AddParameter("FinishAction", new Action(TransitionFinishAction));
		GameSignals.REQUEST_SCENE_TRANSITION.Dispatch();
	}
	
	/// <summary>
	/// Runs as the transition's TransitionAction: opens the title screen and applies its cover.
	/// </summary>
	private static void TransitionAction()
	{
		GameSignals.OPEN_TITLE_SCREEN.Dispatch();
		GameSignals.APPLY_TITLE_COVER.Dispatch();
	}
	
	private static void TransitionFinishAction()
	{
		GameSignals.REMOVE_TITLE_COVER.Dispatch();
	}

	public void DoRandom()
	{
		currentIndex = ResolveRandomIndex();
		// Select applies the character's starting defaults, and the random picks below then
		// overwrite them. UpdateDisplay runs again so the screen shows the random entries.
		Select(currentIndex);
		actionSelector.SelectRandomEntry();
		bonusSelectors[0].SelectRandomEntry ();
		bonusSelectors[1].SelectRandomEntry ();

		UpdateDisplay();
	}
	
	private void OnLanguageChanged(ISignalParameters parameters)
	{
		UpdateDisplay();
	}

	private void OnClearSetupPanels(ISignalParameters parameters)
	{
		GameSignals.CLOSE_CANDIDATE_SELECTION_SETUP.Dispatch();
	}

	private void OnStartUiSetup(ISignalParameters parameters)
	{
		DoRandom();
	}
}
