/*
 * Extends the staff action view for a SettleViewModel from a SettleController. After the base
 * setup it copies a budget and a count of settled scandals into the model, and it forwards the
 * SetBudget and DoSettle commands.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class SettleViewBase : StaffActionViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public int _Budget;
	[HideInInspector][UFGroup("View Model Properties")]
	public int _ScandalsSettled;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(SettleViewModel);
		}
	}
	
	public SettleViewModel Settle
	{
		get
		{
			return (SettleViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<SettleController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// Calling the base first makes sure the shared staff action fields are initialized before
		// the settle-specific ones.
		base.InitializeViewModel(viewModel);
		var concreteViewModel = (SettleViewModel)viewModel;
		concreteViewModel.Budget = _Budget;
		// ScandalsSettled starts from whatever value the inspector holds, not from a fixed zero.
		concreteViewModel.ScandalsSettled = _ScandalsSettled;
	}
	
	public virtual void ExecuteSetBudget (int arg)
	{
		ExecuteCommand (Settle.SetBudget, arg);
	}
	public virtual void ExecuteDoSettle ()
	{
		ExecuteCommand (Settle.DoSettle);
	}
}
