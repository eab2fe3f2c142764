using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This class provides basic view functionality.
/// This class is used to initialize the view with the view model that was created by the 
/// model, and provides hooks in to the underlying game objects
/// </summary>
[DiagramInfo("PartyAnimals")]
public abstract class TutorialSetViewBase : ViewBase
{

    /// <summary>
    /// Both values are copied at initialization. Id is copied even when it is null or empty.
    /// </summary>
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Id;
    [UFGroup("View Model Properties")]
	[HideInInspector]
	public int _OpenCount;

	public override Type ViewModelType
	{
		get
		{
			return typeof(TutorialSetViewModel);
		}
	}

	/// <summary>
	/// Gets the TutorialSet Model from the underlying view model. This is
	/// just a convenience property to avoid casting.
	/// </summary>
	/// <value>The TutorialSet.</value>
	public TutorialSetViewModel TutorialSet
	{
		get
		{
			// This is an explicit cast, so a model of another type throws InvalidCastException.
			return (TutorialSetViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	/// <summary>
	/// Creates a view model when this view is used without a TutorialSet, 
	/// typically in the editor or for prototyping.
	/// </summary>
	/// <returns></returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<TutorialSetController>());
	}

	/// <summary>
	/// This is the point where view updates are applied
	/// </summary>
	/// <param name="viewModel">ViewModel object being applied to this view</param>
	protected override void InitializeViewModel(ViewModel viewModel)
	{
		// There is no base call here, so Id and OpenCount are the only seeded values.
		var model = viewModel as TutorialSetViewModel;
		model.Id = _Id;
		model.OpenCount = _OpenCount;
	}
}
