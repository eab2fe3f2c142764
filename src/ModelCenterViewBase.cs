/*
 * Hosts a ModelCenterViewModel, requested through a ModelCenterController, that holds references
 * to the candidates-manager and districts-manager models plus opponent, difficulty and campaign
 * strings taken from hidden serialized fields. Most of the file is a set of virtual Execute
 * methods, each forwarding one of the model's commands to ExecuteCommand, some with a string,
 * issue, change data or candidate argument. The commands cover candidate, opponent, staff,
 * district and bonus setup, plus a reset; the order in which they are issued is decided by the
 * caller, not here.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ModelCenterViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _CandidatesManager;
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _DistrictsManager;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _OpponentType;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _OpponentAction;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Difficulty;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _CampaignId;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(ModelCenterViewModel);
		}
	}
	
	public ModelCenterViewModel ModelCenter
	{
		get
		{
			return (ModelCenterViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ModelCenterController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (ModelCenterViewModel)viewModel;
		// Both manager links are taken from other views' bound models with an as-cast. Each is
		// null when its slot is empty, the view has no model yet, or the model is of another type,
		// and nothing here reports that case.
		concreteViewModel.CandidatesManager = _CandidatesManager == null ? null : _CandidatesManager.ViewModelObject as CandidatesManagerViewModel;
		concreteViewModel.DistrictsManager = _DistrictsManager == null ? null : _DistrictsManager.ViewModelObject as DistrictsManagerViewModel;
		// The four string settings are copied verbatim; no check is made that they name a known
		// opponent, difficulty or campaign.
		concreteViewModel.OpponentType = _OpponentType;
		concreteViewModel.OpponentAction = _OpponentAction;
		concreteViewModel.Difficulty = _Difficulty;
		concreteViewModel.CampaignId = _CampaignId;
	}
	
	/// <summary>
	/// Commands that take a value pass it to ExecuteCommand alongside the command; the
	/// parameterless ones forward the command alone.
	/// </summary>
	public virtual void ExecuteSetSelectedDistrictSet (string arg)
	{
		ExecuteCommand (ModelCenter.SetSelectedDistrictSet, arg);
	}
	public virtual void ExecuteSetCandidate1StartingDistrict (string arg)
	{
		ExecuteCommand (ModelCenter.SetCandidate1StartingDistrict, arg);
	}
	public virtual void ExecuteAddCandidate1Issue (IssueViewModel issue)
	{
		ExecuteCommand (ModelCenter.AddCandidate1Issue, issue);
	}
	public virtual void ExecuteChangeCandidate1Issue (ChangeIssueData arg)
	{
		ExecuteCommand (ModelCenter.ChangeCandidate1Issue, arg);
	}
	/// <summary>
	/// The candidate to set up is supplied by the caller, not read from the linked candidates
	/// manager.
	/// </summary>
	public virtual void ExecuteSetupCandidateStaff (CandidateViewModel candidate)
	{
		ExecuteCommand (ModelCenter.SetupCandidateStaff, candidate);
	}
	public virtual void ExecuteSetupOpponent ()
	{
		ExecuteCommand (ModelCenter.SetupOpponent);
	}
	public virtual void ExecuteSetupOpponentBonuses ()
	{
		ExecuteCommand (ModelCenter.SetupOpponentBonuses);
	}
	public virtual void ExecuteSetupCandidatesStartingDistrict ()
	{
		ExecuteCommand (ModelCenter.SetupCandidatesStartingDistrict);
	}
	public virtual void ExecuteMoveAllStaffToStartingDistrict ()
	{
		ExecuteCommand (ModelCenter.MoveAllStaffToStartingDistrict);
	}
	public virtual void ExecutePrepareDistrictsReputation ()
	{
		ExecuteCommand (ModelCenter.PrepareDistrictsReputation);
	}
	public virtual void ExecutePrepareDistrictsScandal ()
	{
		ExecuteCommand (ModelCenter.PrepareDistrictsScandal);
	}
	public virtual void ExecuteResolveStartingBonuses ()
	{
		ExecuteCommand (ModelCenter.ResolveStartingBonuses);
	}
	public virtual void ExecutePrepareDistrictFunds ()
	{
		ExecuteCommand (ModelCenter.PrepareDistrictFunds);
	}
	/// <summary>
	/// Every forwarder reads the model through the ModelCenter property, which casts
	/// ViewModelObject, so each one throws if no ModelCenterViewModel is bound.
	/// </summary>
	public virtual void ExecuteReset ()
	{
		ExecuteCommand (ModelCenter.Reset);
	}
	public virtual void ExecuteSetupRandomStaff ()
	{
		ExecuteCommand (ModelCenter.SetupRandomStaff);
	}
	public virtual void ExecuteSetOpponentType (string arg)
	{
		ExecuteCommand (ModelCenter.SetOpponentType, arg);
	}
	public virtual void ExecuteSetDifficulty (string arg)
	{
		ExecuteCommand (ModelCenter.SetDifficulty, arg);
	}
	public virtual void ExecuteRandomizeCandidate1Bonuses ()
	{
		ExecuteCommand (ModelCenter.RandomizeCandidate1Bonuses);
	}
	/// <summary>
	/// Being virtual, this and the other forwarders can be overridden by a concrete view to add
	/// behaviour around the command.
	/// </summary>
	public virtual void ExecuteFinalizeSetup ()
	{
		ExecuteCommand (ModelCenter.FinalizeSetup);
	}
}
