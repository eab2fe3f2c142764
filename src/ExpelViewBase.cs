/*
 * Extends the staff action view for an ExpelViewModel obtained from an ExpelController. It copies
 * a budget and a target staff reference into the model and forwards the SetTargetStaff and DoExpel
 * commands.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ExpelViewBase : StaffActionViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public int _Budget;
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _TargetStaff;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(ExpelViewModel);
		}
	}
	
	public ExpelViewModel Expel
	{
		get
		{
			return (ExpelViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ExpelController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// The base call comes first, so the shared staff action properties are set before the
		// Expel ones.
		base.InitializeViewModel(viewModel);
		var concreteViewModel = (ExpelViewModel)viewModel;
		concreteViewModel.Budget = _Budget;
		// The target is given in the inspector as a view, and its bound model is used only if it
		// is a StaffViewModel; an empty slot, or a view whose ViewModelObject is anything else,
		// leaves TargetStaff null.
		concreteViewModel.TargetStaff = _TargetStaff == null ? null : _TargetStaff.ViewModelObject as StaffViewModel;
	}
	
	public virtual void ExecuteSetTargetStaff (StaffViewModel staff)
	{
		ExecuteCommand (Expel.SetTargetStaff, staff);
	}
	public virtual void ExecuteDoExpel ()
	{
		ExecuteCommand (Expel.DoExpel);
	}
}
