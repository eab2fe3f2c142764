/*
 * Abstract view base for an AchievementViewModel: the model comes from RequestViewModel with a
 * container-resolved AchievementController, and InitializeViewModel copies seven hidden inspector
 * fields onto it one to one.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class AchievementViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Name;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _Description;

	[HideInInspector]
	[UFGroup("View Model Properties")]
	public string _ApiName;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Value;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _MaxValue;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Display;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _ResetOnStart;
	public override System.Type ViewModelType { get { return typeof(AchievementViewModel); } }
	/// <summary>
	/// Typed view of ViewModelObject; the explicit cast throws InvalidCastException if another
	/// ViewModel type is assigned, and yields null when none is set.
	/// </summary>
	public AchievementViewModel Achievement {
		get { return (AchievementViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<AchievementController>());
	}

	/// <summary>
	/// Receives the model created for this view; the cast relies on it being an
	/// AchievementViewModel, matching ViewModelType.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((AchievementViewModel)viewModel);
		model.Name = _Name;
		model.Description = _Description;
		model.ApiName = _ApiName;
		model.Value = _Value;
		model.MaxValue = _MaxValue;
		model.Display = _Display;
		model.ResetOnStart = _ResetOnStart;
	}

		
}
