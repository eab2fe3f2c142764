/*
 * Seeds a ConcernViewModel, requested through a ConcernController from GameManager.Container, with
 * a name, a current value and a previous value taken from hidden serialized fields; it defines no
 * commands, so the view only initializes and exposes the model.
 */
using UnityEngine;
using System;
[DiagramInfoAttribute("PartyAnimals")]
public abstract class ConcernViewBase : ViewBase
{
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 string _Name;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _Value;
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public	 int _PreviousValue;
	

public override Type ViewModelType { get { return typeof(ConcernViewModel); } }
	public ConcernViewModel Concern
	{
		get { return (ConcernViewModel)ViewModelObject; }
		set { ViewModelObject = value; }
	}
	public override ViewModel CreateModel()
	{
		return	RequestViewModel(GameManager.Container.Resolve<ConcernController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = (ConcernViewModel)viewModel;
		model.Name	 =	_Name;
		model.Value	 =	_Value;
		model.PreviousValue	 =	_PreviousValue;
	}
}
