/*
 * Hosts a WeekendReportViewModel from a WeekendReportController, linked at initialization to the
 * model center behind another view. It forwards an AddTally command carrying a VoteTallyViewModel
 * and a Reset command.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class WeekendReportViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _ModelCenter;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(WeekendReportViewModel);
		}
	}
	
	public WeekendReportViewModel WeekendReport
	{
		get
		{
			return (WeekendReportViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<WeekendReportController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (WeekendReportViewModel)viewModel;
		// ModelCenter is null when no view is referenced or that view's model is not a
		// ModelCenterViewModel.
		concreteViewModel.ModelCenter = _ModelCenter == null ? null : _ModelCenter.ViewModelObject as ModelCenterViewModel;
	}
	
	/// <summary>
	/// The tally is handed to the command unchanged; this view stores nothing itself.
	/// </summary>
	public virtual void ExecuteAddTally (VoteTallyViewModel voteTally)
	{
		ExecuteCommand (WeekendReport.AddTally, voteTally);
	}
	public virtual void ExecuteReset ()
	{
		ExecuteCommand (WeekendReport.Reset);
	}
}
