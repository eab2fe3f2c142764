using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class InspireViewBase : StaffActionViewBase
{

    /// <summary>
    /// This is the only field of its own. It is copied after the StaffActionViewBase part has been
    /// seeded.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Budget;

	public override Type ViewModelType
	{
		get
		{
			return typeof(InspireViewModel);
		}
	}

	/// <summary>
	/// Gets the Inspire Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The Inspire.</value>
	public InspireViewModel Inspire
	{
		get
		{
			return (InspireViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a Inspire, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<InspireController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The base call must come first so the shared StaffActionViewBase values are in place
		// before Budget.
		base.InitializeViewModel(viewModel);
		var model = viewModel as InspireViewModel;
		model.Budget = _Budget;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSetBudget(int arg)
	{
		// The value reaches SetBudget unchanged. The Budget field only seeds the starting amount.
		ExecuteCommand<int>(Inspire.SetBudget, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteDoInspire()
	{
		// This command takes no argument from this view.
		ExecuteCommand(Inspire.DoInspire);
	}
}
