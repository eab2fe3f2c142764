/*
 * Links a view to a ReputationViewModel, requested through a ReputationController from
 * GameManager.Container, seeding candidate id, value, previous value and view signal, and
 * forwarding four commands that take an amount. Increase and Decrease each have a Silently
 * counterpart that takes the same int; what separates them lies in the model's commands, not in
 * this view.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class ReputationViewBase : ViewBase
{	
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 string _CandidateId;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Value;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _PreviousValue;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _ViewSignal;
	

public override Type ViewModelType { get { return typeof(ReputationViewModel); } }
	public ReputationViewModel Reputation
	{
		get { return (ReputationViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<ReputationController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (ReputationViewModel)viewModel;
		model.CandidateId	 =	_CandidateId;
		model.Value	 =	_Value;
		model.PreviousValue	 =	_PreviousValue;
		model.ViewSignal	 =	_ViewSignal;
	}
	public virtual void ExecuteIncrease(int arg)

	{
		// The amount is forwarded unchanged; no sign or range check is made here, so a negative
		// value is passed on as given.
		this.ExecuteCommand(Reputation.Increase, arg);
	}

	public virtual void ExecuteDecrease(int arg)

	{
		this.ExecuteCommand(Reputation.Decrease, arg);
	}

	public virtual void ExecuteIncreaseSilently(int arg)

	{
		this.ExecuteCommand(Reputation.IncreaseSilently, arg);
	}

	public virtual void ExecuteDecreaseSilently(int arg)

	{
		this.ExecuteCommand(Reputation.DecreaseSilently, arg);
	}
}
