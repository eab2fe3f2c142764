using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class EventCandidateInfoViewBase : ViewBase
{

    /// <summary>
    /// These are copied onto the model at initialization. Weight is a float passed through
    /// unchanged, and OpenCount and Locked are set independently of each other.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _OpenCount;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public bool _Locked;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public float _Weight;

	public override Type ViewModelType
	{
		get
		{
			// This must match the casts in EventCandidateInfo and InitializeViewModel.
			return typeof(EventCandidateInfoViewModel);
		}
	}

	/// <summary>
	/// Gets the EventCandidateInfo Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The EventCandidateInfo.</value>
	public EventCandidateInfoViewModel EventCandidateInfo
	{
		get
		{
			return (EventCandidateInfoViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a EventCandidateInfo, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<EventCandidateInfoController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// Without a base call, only these four values are seeded.
		var model = viewModel as EventCandidateInfoViewModel;
		model.CandidateId = _CandidateId;
		model.OpenCount = _OpenCount;
		model.Locked = _Locked;
		model.Weight = _Weight;
	}
}
