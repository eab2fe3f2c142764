/*
 * Binds a Unity view to a BlockadeViewModel. The view's hidden serialized fields are copied into
 * the model, and each Execute method forwards a call to a command on that model through
 * ExecuteCommand. CreateModel asks GameManager.Container for a BlockadeController and hands it to
 * RequestViewModel. The Blockade property reads and writes the same ViewModelObject that the
 * commands are taken from, so the Execute methods need a BlockadeViewModel to be bound first.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class BlockadeViewBase : ViewBase
{



	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _Staff;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _District;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Budget;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _NumberOfTurns;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Logistics;
	

public override Type ViewModelType { get { return typeof(BlockadeViewModel); } }
	public BlockadeViewModel Blockade
	{
		get { return (BlockadeViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<BlockadeController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (BlockadeViewModel)viewModel;
		// A linked view that is null, or whose ViewModelObject is not a StaffViewModel, leaves
		// Staff null; District below follows the same rule.
		model.Staff	 =	_Staff == null?	 null	: _Staff.ViewModelObject as StaffViewModel;
		model.District	 =	_District == null?	 null	: _District.ViewModelObject as DistrictViewModel;
		model.Budget	 =	_Budget;
		model.NumberOfTurns	 =	_NumberOfTurns;
		model.Logistics	 =	_Logistics;
	}
	public virtual void ExecuteSetStaff(StaffViewModel staff)

	{
		this.ExecuteCommand(Blockade.SetStaff, staff);
	}

	public virtual void ExecuteSetDistrict(DistrictViewModel district)

	{
		this.ExecuteCommand(Blockade.SetDistrict, district);
	}

	public virtual void ExecuteSetBudget(int arg)

	{
		this.ExecuteCommand(Blockade.SetBudget, arg);
	}

	public virtual void ExecuteSetNumberOfTurns(int arg)

	{
		this.ExecuteCommand(Blockade.SetNumberOfTurns, arg);
	}

	public virtual void ExecuteClear()
	{
		ExecuteCommand(Blockade.Clear);
	}

	public virtual void ExecuteDoBlockade()
	{
		ExecuteCommand(Blockade.DoBlockade);
	}
}
