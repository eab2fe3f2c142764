/*
 * Connects a view to a StaffSelectionManagerViewModel whose SelectedStaff starts as the linked
 * view's StaffViewModel, or null, and forwards select, select-default and silent-select commands;
 * the model comes from a StaffSelectionManagerController resolved from GameManager.Container.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class StaffSelectionManagerViewBase : ViewBase
{



	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _SelectedStaff;
	

public override Type ViewModelType { get { return typeof(StaffSelectionManagerViewModel); } }
	public StaffSelectionManagerViewModel StaffSelectionManager
	{
		get { return (StaffSelectionManagerViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<StaffSelectionManagerController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (StaffSelectionManagerViewModel)viewModel;
		model.SelectedStaff	 =	_SelectedStaff == null?	 null	: _SelectedStaff.ViewModelObject as StaffViewModel;
	}
	public virtual void ExecuteSelectStaff(StaffViewModel staff)

	{
		this.ExecuteCommand(StaffSelectionManager.SelectStaff, staff);
	}

	public virtual void ExecuteSelectDefaultStaff()
	{
		ExecuteCommand(StaffSelectionManager.SelectDefaultStaff);
	}

	public virtual void ExecuteSelectStaffSilently(StaffViewModel staff)

	{
		// Takes the same StaffViewModel argument as ExecuteSelectStaff but targets the separate
		// SelectStaffSilently command; any difference in effect lies in that command.
		this.ExecuteCommand(StaffSelectionManager.SelectStaffSilently, staff);
	}
}
