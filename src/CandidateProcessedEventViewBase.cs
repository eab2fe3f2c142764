using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class CandidateProcessedEventViewBase : ViewBase
{

    /// <summary>
    /// This is the only value seeded on the model, and it is copied even when null or empty.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;

	public override Type ViewModelType
	{
		get
		{
			// This must name the same type that CandidateProcessedEvent and InitializeViewModel
			// cast to.
			return typeof(CandidateProcessedEventViewModel);
		}
	}

	/// <summary>
	/// Gets the CandidateProcessedEvent Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The CandidateProcessedEvent.</value>
	public CandidateProcessedEventViewModel CandidateProcessedEvent
	{
		get
		{
			return (CandidateProcessedEventViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a CandidateProcessedEvent, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<CandidateProcessedEventController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// The 'as' cast gives null for another model type, and the assignment below would then
		// throw NullReferenceException.
		var model = viewModel as CandidateProcessedEventViewModel;
		model.CandidateId = _CandidateId;
	}
}
