/*
 * Specializes the staff action view for a DonViewModel: it asks a DonController from
 * GameManager.Container for its model and adds one command, DoDon, which it forwards through
 * ExecuteCommand.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class DonViewBase : StaffActionViewBase
{
	public override Type ViewModelType
	{
		get
		{
			return typeof(DonViewModel);
		}
	}
	
	public DonViewModel Don
	{
		get
		{
			return (DonViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<DonController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// No Don-specific fields exist, so initialization only runs the base staff action setup.
		base.InitializeViewModel(viewModel);
	}
	
	public virtual void ExecuteDoDon ()
	{
		ExecuteCommand (Don.DoDon);
	}
}
