using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class PersistenceManagerViewBase : ViewBase
{

    /// <summary>
    /// ModelCenter and EventsSystem are references to other views, and their models are read once
    /// at initialization. FileName is a plain string copied as is, even when null or empty.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _ModelCenter;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public ViewBase _EventsSystem;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _FileName;

	public override Type ViewModelType
	{
		get
		{
			return typeof(PersistenceManagerViewModel);
		}
	}

	/// <summary>
	/// Gets the PersistenceManager Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The PersistenceManager.</value>
	public PersistenceManagerViewModel PersistenceManager
	{
		get
		{
			return (PersistenceManagerViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a PersistenceManager, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<PersistenceManagerController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		var model = viewModel as PersistenceManagerViewModel;
		// A missing view reference, a view with no model yet, or a model of another type all leave
		// the property null rather than throwing.
		model.ModelCenter = (_ModelCenter == null) ? null : _ModelCenter.ViewModelObject as ModelCenterViewModel;
		model.EventsSystem = (_EventsSystem == null) ? null : _EventsSystem.ViewModelObject as EventsSystemViewModel;
		model.FileName = _FileName;
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteSave(string arg)
	{
		// Save and Load take the name as their own argument, separate from FileName. This view
		// does not substitute FileName when arg is null or empty.
		ExecuteCommand<string>(PersistenceManager.Save, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteLoad(string arg)
	{
		ExecuteCommand<string>(PersistenceManager.Load, arg);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteProcessLoad()
	{
		// The three ProcessLoad commands are separate entry points. This class imposes no order on
		// them, so the caller decides the sequence.
		ExecuteCommand(PersistenceManager.ProcessLoad);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteProcessLoadAfterMapLoaded()
	{
		ExecuteCommand(PersistenceManager.ProcessLoadAfterMapLoaded);
	}

	/// <summary>
	/// Executes the view command.
	/// </summary>
	public virtual void ExecuteProcessLoadCandidates()
	{
		ExecuteCommand(PersistenceManager.ProcessLoadCandidates);
	}
}
