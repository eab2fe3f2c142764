/*
 * Gives a view a ReputationDecayViewModel, requested through a ReputationDecayController, that
 * describes one decay entry: a district link taken from another view, an integer amount and a
 * candidate id string.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ReputationDecayViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _District;
	[HideInInspector][UFGroup("View Model Properties")]
	public int _DecayAmount;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _CandidateId;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(ReputationDecayViewModel);
		}
	}
	
	public ReputationDecayViewModel ReputationDecay
	{
		get
		{
			return (ReputationDecayViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ReputationDecayController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (ReputationDecayViewModel)viewModel;
		// An empty slot, or a referenced view whose model is not a DistrictViewModel, leaves
		// District null.
		concreteViewModel.District = _District == null ? null : _District.ViewModelObject as DistrictViewModel;
		// The amount is copied without range checks, so zero or negative values reach the model
		// exactly as set in the inspector.
		concreteViewModel.DecayAmount = _DecayAmount;
		concreteViewModel.CandidateId = _CandidateId;
	}
}
