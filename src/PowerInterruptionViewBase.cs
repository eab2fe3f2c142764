using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class PowerInterruptionViewBase : StaffActionViewBase
{

    /// <summary>
    /// These are the seed values for the model. SavedPercentage is a float copied as set, and no
    /// range is applied to it here.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Budget;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ProtectedVoters;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public float _SavedPercentage;

	public override Type ViewModelType
	{
		get
		{
			return typeof(PowerInterruptionViewModel);
		}
	}

	/// <summary>
	/// Gets the PowerInterruption Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The PowerInterruption.</value>
	public PowerInterruptionViewModel PowerInterruption
	{
		get
		{
			return (PowerInterruptionViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a PowerInterruption, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PowerInterruptionController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The base call runs first so the StaffActionViewBase values are seeded before this view's
		// own.
		base.InitializeViewModel(viewModel);
		var model = viewModel as PowerInterruptionViewModel;
		model.Budget = _Budget;
		model.ProtectedVoters = _ProtectedVoters;
		model.SavedPercentage = _SavedPercentage;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSetBudget(int arg)
	{
		// The Budget field only provides the starting value. This method passes a new value to
		// SetBudget unchanged, without any range check.
		ExecuteCommand<int>(PowerInterruption.SetBudget, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteDoPowerInterruption()
	{
		// This command carries no argument from the view.
		ExecuteCommand(PowerInterruption.DoPowerInterruption);
	}
}
