/*
 * Connects a view to a BribeViewModel. The inspector-hidden fields seed the model's staff,
 * district, budget, chance, outcome, reputation-change range and logistics values. The Execute
 * methods forward their arguments as commands of the bound model, which is requested with a
 * BribeController resolved from GameManager.Container.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class BribeViewBase : ViewBase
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
	public	 int _Chance;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 bool _Successful;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _ReputationChange;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _MinReputationChange;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _MaxReputationChange;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Logistics;
	

public override Type ViewModelType { get { return typeof(BribeViewModel); } }
	public BribeViewModel Bribe
	{
		// This is an explicit cast, so each Execute method below fails while ViewModelObject is
		// null or holds another model type.
		get { return (BribeViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<BribeController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (BribeViewModel)viewModel;
		// The `as` cast turns a linked view holding any other model type into null rather than
		// throwing.
		model.Staff	 =	_Staff == null?	 null	: _Staff.ViewModelObject as StaffViewModel;
		model.District	 =	_District == null?	 null	: _District.ViewModelObject as DistrictViewModel;
		model.Budget	 =	_Budget;
		model.Chance	 =	_Chance;
		model.Successful	 =	_Successful;
		model.ReputationChange	 =	_ReputationChange;
		model.MinReputationChange	 =	_MinReputationChange;
		model.MaxReputationChange	 =	_MaxReputationChange;
		model.Logistics	 =	_Logistics;
	}
	public virtual void ExecuteSetStaff(StaffViewModel staff)

	{
		this.ExecuteCommand(Bribe.SetStaff, staff);
	}

	public virtual void ExecuteSetDistrict(DistrictViewModel district)

	{
		this.ExecuteCommand(Bribe.SetDistrict, district);
	}

	public virtual void ExecuteSetBudget(int arg)

	{
		this.ExecuteCommand(Bribe.SetBudget, arg);
	}

	public virtual void ExecuteDoBribe()
	{
		ExecuteCommand(Bribe.DoBribe);
	}

	public virtual void ExecuteClear()
	{
		ExecuteCommand(Bribe.Clear);
	}
}
