/*
 * Links a view to a CampaignManagerViewModel. InitializeViewModel copies the day counter, the
 * total day count, the tutorial flag and the two linked candidate views into the model. The
 * Execute methods forward day, reset, tutorial and campaign-length requests to the model's
 * commands, and the model is requested with a CampaignManagerController resolved from
 * GameManager.Container.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class CampaignManagerViewBase : ViewBase {
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _DayCount;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _Human;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _AI;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _TotalDays;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 bool _IsTutorialMode;
	

public override Type ViewModelType { get { return typeof(CampaignManagerViewModel); } }
	public CampaignManagerViewModel CampaignManager
	{
		get { return (CampaignManagerViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<CampaignManagerController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (CampaignManagerViewModel)viewModel;
		model.DayCount	 =	_DayCount;
		// Human and AI are both read as CandidateViewModel; an unlinked view, or one bound to
		// another model type, leaves the property null.
		model.Human	 =	_Human == null?	 null	: _Human.ViewModelObject as CandidateViewModel;
		model.AI	 =	_AI == null?	 null	: _AI.ViewModelObject as CandidateViewModel;
		model.TotalDays	 =	_TotalDays;
		model.IsTutorialMode	 =	_IsTutorialMode;
	}
	public virtual void ExecuteEndDay()
	{
		ExecuteCommand(CampaignManager.EndDay);
	}

	public virtual void ExecuteGoToLastDay()
	{
		ExecuteCommand(CampaignManager.GoToLastDay);
	}

	public virtual void ExecuteReset()
	{
		ExecuteCommand(CampaignManager.Reset);
	}

	public virtual void ExecuteSetTutorialMode(bool arg)

	{
		// The bool reaches SetTutorialMode unchanged; this view never writes the model's
		// IsTutorialMode itself outside InitializeViewModel.
		this.ExecuteCommand(CampaignManager.SetTutorialMode, arg);
	}

	public virtual void ExecuteSetCampaignDays(int arg)

	{
		this.ExecuteCommand(CampaignManager.SetCampaignDays, arg);
	}
}
