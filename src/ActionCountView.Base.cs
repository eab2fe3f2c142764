/*
 * Abstract view base that obtains an ActionCountViewModel via a container-resolved
 * ActionCountController and, on initialization, copies the inspector's CandidateId and Value into
 * it.
 */
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class ActionCountViewBase : ViewBase {

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public string _CandidateId;

	[UFGroup("View Model Properties")]
	[HideInInspector]
	public int _Value;
	public override System.Type ViewModelType { get { return typeof(ActionCountViewModel); } }
	public ActionCountViewModel ActionCount {
		get { return (ActionCountViewModel) ViewModelObject; }
		set { ViewModelObject = (ViewModel) value; }
	}

	public override ViewModel CreateModel() {
		return RequestViewModel(GameManager.Container.Resolve<ActionCountController>());
	}

	/// <summary>
	/// Both fields are copied unconditionally, overwriting whatever values the model held before
	/// this call.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel) {
		var model = ((ActionCountViewModel)viewModel);
		model.CandidateId = _CandidateId;
		model.Value = _Value;
	}

		
}
