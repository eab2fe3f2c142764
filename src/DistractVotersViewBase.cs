using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class DistractVotersViewBase : StaffActionViewBase
{

    /// <summary>
    /// This is the only seed value of its own. It is copied after the StaffActionViewBase part has
    /// run.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Budget;

	public override Type ViewModelType
	{
		get
		{
			return typeof(DistractVotersViewModel);
		}
	}

	/// <summary>
	/// Gets the DistractVoters Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The DistractVoters.</value>
	public DistractVotersViewModel DistractVoters
	{
		get
		{
			return (DistractVotersViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a DistractVoters, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<DistractVotersController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The base call must stay first so the StaffActionViewBase values are seeded before Budget
		// is copied.
		base.InitializeViewModel(viewModel);
		var model = viewModel as DistractVotersViewModel;
		model.Budget = _Budget;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSetBudget(int arg)
	{
		// The value reaches SetBudget unchanged. Budget above only seeds the starting amount.
		ExecuteCommand<int>(DistractVoters.SetBudget, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteDoDistractVoters()
	{
		// This command takes no argument from the view.
		ExecuteCommand(DistractVoters.DoDistractVoters);
	}
}
