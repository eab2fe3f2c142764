/*
 * Drives a RandomizeSetupViewModel, created through a RandomizeSetupController, that holds eight
 * boolean switches and a link to the model-center view model. Initialization copies the eight
 * inspector flags and resolves the link from another view. The Execute methods forward one command
 * per switch, each taking the new bool, plus a Process command with no argument. Nothing in this
 * file requires the switches to be set before Process is called; that order is up to the caller.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class RandomizeSetupViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _CandidateAndTraits;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _Platform;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _Map;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _HomeDistrict;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _DistrictConcerns;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _DistrictPopulation;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _DistrictPatrons;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _Staff;
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _ModelCenter;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(RandomizeSetupViewModel);
		}
	}
	
	public RandomizeSetupViewModel RandomizeSetup
	{
		get
		{
			return (RandomizeSetupViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<RandomizeSetupController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (RandomizeSetupViewModel)viewModel;
		// Each flag is copied one to one into the same-named model property, so the inspector
		// values are the switches' starting state.
		concreteViewModel.CandidateAndTraits = _CandidateAndTraits;
		concreteViewModel.Platform = _Platform;
		concreteViewModel.Map = _Map;
		concreteViewModel.HomeDistrict = _HomeDistrict;
		concreteViewModel.DistrictConcerns = _DistrictConcerns;
		concreteViewModel.DistrictPopulation = _DistrictPopulation;
		concreteViewModel.DistrictPatrons = _DistrictPatrons;
		concreteViewModel.Staff = _Staff;
		// The model-center link is null when the slot is empty or the referenced view's model is
		// not a ModelCenterViewModel.
		concreteViewModel.ModelCenter = _ModelCenter == null ? null : _ModelCenter.ViewModelObject as ModelCenterViewModel;
	}
	
	public virtual void ExecuteProcess ()
	{
		ExecuteCommand (RandomizeSetup.Process);
	}
	/// <summary>
	/// Each setter forwards the given bool as the command argument, so both false and true reach
	/// the model.
	/// </summary>
	public virtual void ExecuteSetCandidateAndTraits (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetCandidateAndTraits, arg);
	}
	public virtual void ExecuteSetPlatform (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetPlatform, arg);
	}
	public virtual void ExecuteSetMap (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetMap, arg);
	}
	public virtual void ExecuteSetHomeDistrict (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetHomeDistrict, arg);
	}
	public virtual void ExecuteSetDistrictConcerns (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetDistrictConcerns, arg);
	}
	public virtual void ExecuteSetDistrictPopulation (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetDistrictPopulation, arg);
	}
	public virtual void ExecuteSetDistrictPatrons (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetDistrictPatrons, arg);
	}
	public virtual void ExecuteSetStaff (bool arg)
	{
		ExecuteCommand (RandomizeSetup.SetStaff, arg);
	}
}
