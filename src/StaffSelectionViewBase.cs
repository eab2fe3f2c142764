/*
 * Connects a view to a StaffSelectionViewModel from a StaffSelectionController and links it to the
 * candidates-manager model held by another view. It forwards three commands: setting and changing
 * the selected staff with SelectedStaffData, and setting up a given candidate's staff.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class StaffSelectionViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _CandidatesManager;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(StaffSelectionViewModel);
		}
	}
	
	public StaffSelectionViewModel StaffSelection
	{
		get
		{
			return (StaffSelectionViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<StaffSelectionController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (StaffSelectionViewModel)viewModel;
		// The link stays null if the slot is empty or the referenced view's model is not a
		// CandidatesManagerViewModel.
		concreteViewModel.CandidatesManager = _CandidatesManager == null ? null : _CandidatesManager.ViewModelObject as CandidatesManagerViewModel;
	}
	
	/// <summary>
	/// SetSelectedStaff and ChangeSelectedStaff take the same argument type but are separate
	/// commands on the model.
	/// </summary>
	public virtual void ExecuteSetSelectedStaff (SelectedStaffData arg)
	{
		ExecuteCommand (StaffSelection.SetSelectedStaff, arg);
	}
	public virtual void ExecuteSetupCandidateStaff (CandidateViewModel candidate)
	{
		ExecuteCommand (StaffSelection.SetupCandidateStaff, candidate);
	}
	public virtual void ExecuteChangeSelectedStaff (SelectedStaffData arg)
	{
		ExecuteCommand (StaffSelection.ChangeSelectedStaff, arg);
	}
}
