/*
 * Abstract view base for a RelationshipViewModel with no commands. The model comes from the
 * resolved RelationshipController, and InitializeViewModel copies the candidate id and two
 * integers into it.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class RelationshipViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _CandidateId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _Value;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _PreviousValue;

    public override Type ViewModelType
    {
        get { return typeof(RelationshipViewModel); }
    }

    public RelationshipViewModel Relationship
    {
        get { return (RelationshipViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<RelationshipController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        RelationshipViewModel model = (RelationshipViewModel)viewModel;
        model.CandidateId = _CandidateId;
        model.Value = _Value;
        // Value and PreviousValue are copied separately. Nothing here derives one from the other
        // or keeps them in step.
        model.PreviousValue = _PreviousValue;
    }

}
