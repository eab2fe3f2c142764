/*
 * Binds a view to a LastDayActionViewModel, requested through a LastDayActionController resolved
 * from GameManager.Container. It copies the candidate name, action type, budget and district name
 * into the model and exposes one command, Ready.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class LastDayActionViewBase : ViewBase
{



	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 string _CandidateName;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 LastDayActionType _Type;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Budget;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 string _DistrictName;
	

public override Type ViewModelType { get { return typeof(LastDayActionViewModel); } }
	public LastDayActionViewModel LastDayAction
	{
		get { return (LastDayActionViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<LastDayActionController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (LastDayActionViewModel)viewModel;
		// Candidate and district are carried as plain strings here, not as links to other views,
		// so no view-to-model lookup is done.
		model.CandidateName	 =	_CandidateName;
		model.Type	 =	_Type;
		model.Budget	 =	_Budget;
		model.DistrictName	 =	_DistrictName;
	}
	public virtual void ExecuteReady()
	{
		ExecuteCommand(LastDayAction.Ready);
	}
}
