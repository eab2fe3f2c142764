/*
 * Extends the staff-action view for a GiftViewModel. It reuses StaffActionViewBase for staff,
 * district and logistics, adds budget, chance, relationship change, success and patron type, and
 * relays gift, budget and patron-type commands. ViewModelType and CreateModel are overridden so
 * that the model comes from a GiftController rather than the base's controller.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class GiftViewBase : StaffActionViewBase {
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Budget;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Chance;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _RelationshipChange;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 bool _Successful;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 PatronType _PatronType;
	

public override Type ViewModelType { get { return typeof(GiftViewModel); } }
	public GiftViewModel Gift
	{
		get { return (GiftViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<GiftController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The base runs first and casts the same object to StaffActionViewModel, so the model must
		// convert to both types.
		base.InitializeViewModel(viewModel);
		var model = (GiftViewModel)viewModel;
		model.Budget	 =	_Budget;
		model.Chance	 =	_Chance;
		model.RelationshipChange	 =	_RelationshipChange;
		model.Successful	 =	_Successful;
		model.PatronType	 =	_PatronType;
	}
	public virtual void ExecuteDoGift()
	{
		ExecuteCommand(Gift.DoGift);
	}

	public virtual void ExecuteSetBudget(int arg)

	{
		this.ExecuteCommand(Gift.SetBudget, arg);
	}

	public virtual void ExecuteSetPatronType(PatronType arg)

	{
		this.ExecuteCommand(Gift.SetPatronType, arg);
	}
}
