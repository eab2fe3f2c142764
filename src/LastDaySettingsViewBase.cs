/*
 * Connects a view to a LastDaySettingsViewModel whose Player and AI candidates come from linked
 * views, and forwards StartElection and TallyVotes as commands; the model is requested with a
 * LastDaySettingsController from GameManager.Container.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class LastDaySettingsViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _Player;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _AI;
	

public override Type ViewModelType { get { return typeof(LastDaySettingsViewModel); } }
	public LastDaySettingsViewModel LastDaySettings
	{
		get { return (LastDaySettingsViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<LastDaySettingsController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (LastDaySettingsViewModel)viewModel;
		// Both links are read as CandidateViewModel; a missing view or one bound to another model
		// type gives null.
		model.Player	 =	_Player == null?	 null	: _Player.ViewModelObject as CandidateViewModel;
		model.AI	 =	_AI == null?	 null	: _AI.ViewModelObject as CandidateViewModel;
	}
	public virtual void ExecuteStartElection()
	{
		ExecuteCommand(LastDaySettings.StartElection);
	}

	public virtual void ExecuteTallyVotes()
	{
		ExecuteCommand(LastDaySettings.TallyVotes);
	}
}
