using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class FundsViewBase : ViewBase
{

    /// <summary>
    /// These seed values are copied one by one in InitializeViewModel. Limit and Available are
    /// copied as set, each on its own, with no adjustment of one against the other.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Limit;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Available;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ReputationUpdateSignal;

	public override Type ViewModelType
	{
		get
		{
			return typeof(FundsViewModel);
		}
	}

	/// <summary>
	/// Gets the Funds Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The Funds.</value>
	public FundsViewModel Funds
	{
		get
		{
			return (FundsViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a Funds, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<FundsController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = viewModel as FundsViewModel;
		model.CandidateId = _CandidateId;
		model.Limit = _Limit;
		model.Available = _Available;
		model.ReputationUpdateSignal = _ReputationUpdateSignal;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteUse(int arg)
	{
		// The amount goes to the Use command unchanged. This method does not check its sign or
		// compare it with Available.
		ExecuteCommand<int>(Funds.Use, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteRefill()
	{
		// Refill takes no argument. What it restores depends on the command, since this view
		// passes nothing.
		ExecuteCommand(Funds.Refill);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteRefillBasedFromReputation()
	{
		// This command is also parameterless; it differs from Refill only in which command it
		// sends.
		ExecuteCommand(Funds.RefillBasedFromReputation);
	}
}
