/*
 * Binds a view to a CampaignViewModel, the widest set of seeded values in these views. Staff and
 * district come from linked views, while Pro, concern text, budget, chance, outcome, concern
 * change, effect range and logistics are copied as plain values. The setter methods,
 * ExecuteDoCampaign and ExecuteClear only relay to commands on the bound model. CreateModel
 * resolves a CampaignController from GameManager.Container for RequestViewModel.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class CampaignViewBase : ViewBase
{



	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _Staff;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 ViewBase _District;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 bool _Pro;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 string _Concern;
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
	public	 int _ConcernChange;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _MinEffect;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _MaxEffect;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Logistics;
	

public override Type ViewModelType { get { return typeof(CampaignViewModel); } }
	public CampaignViewModel Campaign
	{
		get { return (CampaignViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<CampaignController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (CampaignViewModel)viewModel;
		// A missing linked view or one bound to a model of another type gives null here rather
		// than an exception, and the same holds for District.
		model.Staff	 =	_Staff == null?	 null	: _Staff.ViewModelObject as StaffViewModel;
		model.District	 =	_District == null?	 null	: _District.ViewModelObject as DistrictViewModel;
		model.Pro	 =	_Pro;
		// The string is assigned with no check, so a null or empty _Concern reaches the model as
		// is.
		model.Concern	 =	_Concern;
		model.Budget	 =	_Budget;
		model.Chance	 =	_Chance;
		model.Successful	 =	_Successful;
		model.ConcernChange	 =	_ConcernChange;
		// MinEffect and MaxEffect are copied independently; nothing here keeps MinEffect at or
		// below MaxEffect.
		model.MinEffect	 =	_MinEffect;
		model.MaxEffect	 =	_MaxEffect;
		model.Logistics	 =	_Logistics;
	}
	public virtual void ExecuteDoCampaign()
	{
		ExecuteCommand(Campaign.DoCampaign);
	}

	public virtual void ExecuteSetBudget(int arg)

	{
		this.ExecuteCommand(Campaign.SetBudget, arg);
	}

	public virtual void ExecuteSetStaff(StaffViewModel staff)

	{
		this.ExecuteCommand(Campaign.SetStaff, staff);
	}

	public virtual void ExecuteSetDistrict(DistrictViewModel district)

	{
		this.ExecuteCommand(Campaign.SetDistrict, district);
	}

	public virtual void ExecuteSetPro(bool arg)

	{
		this.ExecuteCommand(Campaign.SetPro, arg);
	}

	public virtual void ExecuteSetConcern(string arg)

	{
		this.ExecuteCommand(Campaign.SetConcern, arg);
	}

	public virtual void ExecuteClear()
	{
		ExecuteCommand(Campaign.Clear);
	}
}
