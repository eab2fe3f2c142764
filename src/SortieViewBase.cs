/*
 * Binds a view to a SortieViewModel. Staff and district are taken from linked views, while
 * concern, budget, success flag, reputation change, its minimum and maximum, and logistics are
 * copied from hidden serialized fields. Four setter methods, ExecuteDoSortie and ExecuteClear
 * forward to commands on the bound model, which CreateModel requests with a SortieController
 * resolved from GameManager.Container.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class SortieViewBase : ViewBase
{



	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _Staff;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _District;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 string _Concern;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Budget;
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
	

public override Type ViewModelType { get { return typeof(SortieViewModel); } }
	public SortieViewModel Sortie
	{
		// The cast fails if ViewModelObject is null or another model type, so every Execute method
		// here needs a SortieViewModel bound first.
		get { return (SortieViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<SortieController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (SortieViewModel)viewModel;
		// An unlinked view or one bound to another model type leaves Staff null; District follows
		// the same rule.
		model.Staff	 =	_Staff == null?	 null	: _Staff.ViewModelObject as StaffViewModel;
		model.District	 =	_District == null?	 null	: _District.ViewModelObject as DistrictViewModel;
		model.Concern	 =	_Concern;
		model.Budget	 =	_Budget;
		model.Successful	 =	_Successful;
		model.ReputationChange	 =	_ReputationChange;
		// The range bounds are copied as given, with no ordering enforced between them.
		model.MinReputationChange	 =	_MinReputationChange;
		model.MaxReputationChange	 =	_MaxReputationChange;
		model.Logistics	 =	_Logistics;
	}
	public virtual void ExecuteSetStaff(StaffViewModel staff)

	{
		this.ExecuteCommand(Sortie.SetStaff, staff);
	}

	public virtual void ExecuteSetDistrict(DistrictViewModel district)

	{
		this.ExecuteCommand(Sortie.SetDistrict, district);
	}

	public virtual void ExecuteSetConcern(string arg)

	{
		this.ExecuteCommand(Sortie.SetConcern, arg);
	}

	public virtual void ExecuteSetBudget(int arg)

	{
		this.ExecuteCommand(Sortie.SetBudget, arg);
	}

	public virtual void ExecuteDoSortie()
	{
		ExecuteCommand(Sortie.DoSortie);
	}

	public virtual void ExecuteClear()
	{
		ExecuteCommand(Sortie.Clear);
	}
}
