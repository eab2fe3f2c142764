using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class PeoplePowerViewBase : StaffActionViewBase
{

    /// <summary>
    /// The three reputation values are copied independently. Nothing here keeps ReputationChange
    /// between MinReputationChange and MaxReputationChange, so 5 with bounds 10 and 20 is copied as
    /// given.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Budget;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ReputationChange;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _MinReputationChange;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _MaxReputationChange;

	public override Type ViewModelType
	{
		get
		{
			return typeof(PeoplePowerViewModel);
		}
	}

	/// <summary>
	/// Gets the PeoplePower Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The PeoplePower.</value>
	public PeoplePowerViewModel PeoplePower
	{
		get
		{
			return (PeoplePowerViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a PeoplePower, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PeoplePowerController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The base call runs first so the StaffActionViewBase values are in place before these
		// four are copied.
		base.InitializeViewModel(viewModel);
		var model = viewModel as PeoplePowerViewModel;
		model.Budget = _Budget;
		model.ReputationChange = _ReputationChange;
		model.MinReputationChange = _MinReputationChange;
		model.MaxReputationChange = _MaxReputationChange;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSetBudget(int arg)
	{
		// SetBudget and SetLogistics are separate commands. Each value passes through unchanged
		// and unchecked.
		ExecuteCommand<int>(PeoplePower.SetBudget, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSetLogistics(int arg)
	{
		ExecuteCommand<int>(PeoplePower.SetLogistics, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteDoPeoplePower()
	{
		// This command takes no argument, so the view sends nothing with it.
		ExecuteCommand(PeoplePower.DoPeoplePower);
	}
}
