/*
 * Backs a view with a GameEventViewModel requested through a GameEventController from
 * GameManager.Container, and copies the hidden serialized _Id into the model's Id on
 * initialization.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class GameEventViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public string _Id;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(GameEventViewModel);
		}
	}
	
	public GameEventViewModel GameEvent
	{
		get
		{
			// Reads the bound model; the cast fails if another model type is bound.
			return (GameEventViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<GameEventController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (GameEventViewModel)viewModel;
		concreteViewModel.Id = _Id;
	}
}
