/*
 * Connects a view to a DistrictsManagerViewModel created via a DistrictsManagerController from
 * GameManager.Container and seeds its SelectedDistrictSet from a hidden serialized string. It also
 * exposes six virtual Execute methods, each passing one of the model's commands to ExecuteCommand,
 * with an argument where the command takes one.
 */
using UnityEngine;
using System;

[DiagramInfo("PartyAnimals")]
public abstract class DistrictsManagerViewBase : ViewBase
{
	[HideInInspector][UFGroup("View Model Properties")]
	public string _SelectedDistrictSet;
	
	public override Type ViewModelType
	{
		get
		{
			return typeof(DistrictsManagerViewModel);
		}
	}
	
	public DistrictsManagerViewModel DistrictsManager
	{
		get
		{
			return (DistrictsManagerViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}
	
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<DistrictsManagerController>());
	}
	
	protected override void InitializeViewModel (ViewModel viewModel)
	{
		var concreteViewModel = (DistrictsManagerViewModel)viewModel;
		// The inspector value is copied as it is, so a null or empty string reaches the model
		// unchanged.
		concreteViewModel.SelectedDistrictSet = _SelectedDistrictSet;
	}
	
	/// <summary>
	/// Each Execute method reads the model through the DistrictsManager property, so a model must
	/// be bound before any of them is called or the property access throws; being virtual, they can
	/// be overridden by a concrete view.
	/// </summary>
	public virtual void ExecuteAddDistrict (DistrictDataLocator arg)
	{
		ExecuteCommand (DistrictsManager.AddDistrict, arg);
	}
	public virtual void ExecutePrepareCurrentMapDistricts ()
	{
		ExecuteCommand (DistrictsManager.PrepareCurrentMapDistricts);
	}
	public virtual void ExecuteDistributePopulation (string arg)
	{
		ExecuteCommand (DistrictsManager.DistributePopulation, arg);
	}
	public virtual void ExecuteReset ()
	{
		ExecuteCommand (DistrictsManager.Reset);
	}
	public virtual void ExecuteDistributeRelationship (string arg)
	{
		ExecuteCommand (DistrictsManager.DistributeRelationship, arg);
	}
	public virtual void ExecuteTriggerViewSignals ()
	{
		ExecuteCommand (DistrictsManager.TriggerViewSignals);
	}
}
