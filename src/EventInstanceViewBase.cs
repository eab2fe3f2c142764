/*
 * Gives a view an EventInstanceViewModel, requested through an EventInstanceController resolved
 * from GameManager.Container, and fills its EventId and DistrictId from two hidden serialized
 * strings; it defines no commands.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class EventInstanceViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public string _EventId;
	[HideInInspector][UFGroup("View Model Properties")]
	public string _DistrictId;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(EventInstanceViewModel);
		}
	}
	
	public EventInstanceViewModel EventInstance
	{
		get
		{
			return (EventInstanceViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<EventInstanceController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		// The direct cast throws InvalidCastException if the base passes any other model type.
		var concreteViewModel = (EventInstanceViewModel)viewModel;
		concreteViewModel.EventId = _EventId;
		concreteViewModel.DistrictId = _DistrictId;
	}
}
