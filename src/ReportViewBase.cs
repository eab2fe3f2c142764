using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class ReportViewBase : StaffActionViewBase
{

    /// <summary>
    /// These are copied after the StaffActionViewBase part of the model has been seeded.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Budget;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ReputationChange;

	public override Type ViewModelType
	{
		get
		{
			return typeof(ReportViewModel);
		}
	}

	/// <summary>
	/// Gets the Report Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The Report.</value>
	public ReportViewModel Report
	{
		get
		{
			return (ReportViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a Report, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ReportController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The base call comes first, so whatever StaffActionViewBase sets on the model is in place
		// before Budget and ReputationChange are copied.
		base.InitializeViewModel(viewModel);
		var model = viewModel as ReportViewModel;
		model.Budget = _Budget;
		model.ReputationChange = _ReputationChange;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteDoReport()
	{
		// This sends the parameterless DoReport command. Report throws InvalidCastException first
		// if the model is of another type.
		ExecuteCommand(Report.DoReport);
	}

}
