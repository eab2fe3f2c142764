/*
 * Abstract view base that creates a VisitViewModel via a container-resolved VisitController and,
 * during InitializeViewModel, copies the hidden inspector fields CandidateId and Count onto it.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class VisitViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;

	/// <summary>
	/// Copied to the model's Count unchanged; zero or negative values are not rejected here.
	/// </summary>
	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Count;
	public override System.Type ViewModelType { get { return typeof(VisitViewModel); } }
	public VisitViewModel Visit {
		get { return (VisitViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<VisitController>());
	}

	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((VisitViewModel)viewModel);
		model.CandidateId = _CandidateId;
		model.Count = _Count;
	}

		
}
