/*
 * Ties a view to a GameTrackerViewModel from a GameTrackerController and links it to the
 * model-center view model held by another view. It also forwards the AddGameEvent command with a
 * GameEventViewModel argument.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class GameTrackerViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public ViewBase _ModelCenter;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(GameTrackerViewModel);
		}
	}
	
	public GameTrackerViewModel GameTracker
	{
		get
		{
			return (GameTrackerViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<GameTrackerController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (GameTrackerViewModel)viewModel;
		// ModelCenter is null when the slot is empty or when the referenced view's ViewModelObject
		// is not a ModelCenterViewModel at the moment this runs.
		concreteViewModel.ModelCenter = _ModelCenter == null ? null : _ModelCenter.ViewModelObject as ModelCenterViewModel;
	}
	
	public virtual void ExecuteAddGameEvent (GameEventViewModel gameEvent)
	{
		ExecuteCommand (GameTracker.AddGameEvent, gameEvent);
	}
}
