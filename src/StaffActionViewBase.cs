/*
 * Serves as the base view for staff actions, which GiftViewBase and MoveViewBase extend. It seeds
 * a StaffActionViewModel with a linked staff view's model, a linked district view's model and a
 * logistics value, and forwards set-staff, set-district and clear commands. Those subclasses
 * override ViewModelType and CreateModel but call this InitializeViewModel first, so the model
 * they pass in must also cast to StaffActionViewModel.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class StaffActionViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _Staff;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _District;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Logistics;
	

public override Type ViewModelType { get { return typeof(StaffActionViewModel); } }
	public StaffActionViewModel StaffAction
	{
		get { return (StaffActionViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<StaffActionController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (StaffActionViewModel)viewModel;
		model.Staff	 =	_Staff == null?	 null	: _Staff.ViewModelObject as StaffViewModel;
		model.District	 =	_District == null?	 null	: _District.ViewModelObject as DistrictViewModel;
		model.Logistics	 =	_Logistics;
	}
	public virtual void ExecuteSetStaff(StaffViewModel staff)

	{
		this.ExecuteCommand(StaffAction.SetStaff, staff);
	}

	public virtual void ExecuteSetDistrict(DistrictViewModel district)

	{
		this.ExecuteCommand(StaffAction.SetDistrict, district);
	}

	public virtual void ExecuteClear()
	{
		ExecuteCommand(StaffAction.Clear);
	}
}
