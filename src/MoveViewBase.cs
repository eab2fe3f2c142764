/*
 * Specializes the staff-action view for a MoveViewModel. It adds no fields, lets
 * StaffActionViewBase seed staff, district and logistics, and adds two commands, DoMove and
 * DoExtraMove, with the model coming from a MoveController.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class MoveViewBase : StaffActionViewBase
{
	

public override Type ViewModelType { get { return typeof(MoveViewModel); } }
	public MoveViewModel Move
	{
		get { return (MoveViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<MoveController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
	}
	public virtual void ExecuteDoMove()
	{
		ExecuteCommand(Move.DoMove);
	}

	public virtual void ExecuteDoExtraMove()
	{
		ExecuteCommand(Move.DoExtraMove);
	}
}
