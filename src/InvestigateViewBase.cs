/*
 * Extends the staff action view for an InvestigateViewModel created through an
 * InvestigateController. After the base setup it copies a budget and an exposed flag into the
 * model, and it forwards the SetBudget and DoInvestigate commands.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class InvestigateViewBase : StaffActionViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public int _Budget;
	[HideInInspector][UFGroup("View Model Properties")]
	public bool _Exposed;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(InvestigateViewModel);
		}
	}
	
	public InvestigateViewModel Investigate
	{
		get
		{
			return (InvestigateViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InvestigateController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// Base setup runs first, so these two fields are applied on top of the common staff action
		// values.
		base.InitializeViewModel(viewModel);
		var concreteViewModel = (InvestigateViewModel)viewModel;
		concreteViewModel.Budget = _Budget;
		concreteViewModel.Exposed = _Exposed;
	}
	
	/// <summary>
	/// This method passes the int on to the command without checking its range.
	/// </summary>
	public virtual void ExecuteSetBudget (int arg)
	{
		ExecuteCommand (Investigate.SetBudget, arg);
	}
	public virtual void ExecuteDoInvestigate ()
	{
		ExecuteCommand (Investigate.DoInvestigate);
	}
}
