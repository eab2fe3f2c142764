using Common.Query;
using Common.Signal;
using Game;
using Persistence;
using UnityEngine;
using UnityEngine.SceneManagement;

// The load panel: a row a saved slot; loading the chosen one sets its game up through the setup's own steps: the reset and BEGIN_SETUP, its candidates once initialized, the rest once the final setup has loaded its map.
public class LoadPanelView : LoadPanelViewViewBase
{
	[SerializeField]
	private GameObject panel;
	[SerializeField]
	private SaveSlotList slotList;

	public override void Awake()
	{
		base.Awake();
		Assertion.AssertNotNull(panel);
		Assertion.AssertNotNull(slotList);
		GameSignals.SELECT_SAVE_SLOT.AddListener(SelectSlot);
		GameSignals.CANDIDATES_INITIALIZED.AddListener(OnCandidatesInitialized);
		GameSignals.PROCESS_LOAD_AFTER_MAP_LOADED.AddListener(OnMapLoaded);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		GameSignals.SELECT_SAVE_SLOT.RemoveListener(SelectSlot);
		GameSignals.CANDIDATES_INITIALIZED.RemoveListener(OnCandidatesInitialized);
		GameSignals.PROCESS_LOAD_AFTER_MAP_LOADED.RemoveListener(OnMapLoaded);
	}

	public override void Bind()
	{
		base.Bind();
		this.BindCommandExecuted(PersistenceManager.Save, ListSavedSlots);
		this.BindCommandExecuted(PersistenceManager.Load, BeginLoad);
	}

	public void Open()
	{
		panel.Activate();
		ListSavedSlots();
	}

	public void Close()
	{
		panel.Deactivate();
	}

	// Only a slot holding a saved game loads.
	public void LoadSelectedSlot()
	{
		if (SavedGame.Exists(PersistenceManager.FileName))
		{
			ExecuteLoad(PersistenceManager.FileName);
		}
	}

	private void ListSavedSlots()
	{
		slotList.Show(SavedGame.SavedSlots());
	}

	private void SelectSlot(ISignalParameters parameters)
	{
		PersistenceManager.FileName = (string)parameters.GetParameter("Name");
	}

	// As a new game does, the reset comes first, then the map of the game left is unloaded and the setup begins.
	private void BeginLoad()
	{
		Close();
		ExecuteProcessLoad();

		string districtSet = PersistenceManager.ModelCenter.DistrictsManager.SelectedDistrictSet;
		if (!string.IsNullOrEmpty(districtSet))
		{
			SceneManager.UnloadScene(districtSet);
		}

		GameSignals.BEGIN_SETUP.Dispatch();
	}

	private void OnCandidatesInitialized(ISignalParameters parameters)
	{
		if (QuerySystem.Query<bool>("IsLoadingGame"))
		{
			ExecuteProcessLoadCandidates();
		}
	}

	private void OnMapLoaded(ISignalParameters parameters)
	{
		ExecuteProcessLoadAfterMapLoaded();
	}
}
