/*
 * Binds a view to a PenaltyViewModel, obtained via the resolved PenaltyController. It copies one
 * candidate id and four integers into the model and offers a single Dismiss forwarder.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class PenaltyViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _CandidateId;
    /// <summary>
    /// The integer fields are copied with no sign or range checks, so a zero or negative value
    /// reaches the model as set.
    /// </summary>
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _CommandPenalty;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _ReputationDeducted;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _RelationshipDeducted;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _ScandalLevel;

    public override Type ViewModelType
    {
        get { return typeof(PenaltyViewModel); }
    }

    public PenaltyViewModel Penalty
    {
        get { return (PenaltyViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PenaltyController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        PenaltyViewModel model = (PenaltyViewModel)viewModel;
        model.CandidateId = _CandidateId;
        model.CommandPenalty = _CommandPenalty;
        model.ReputationDeducted = _ReputationDeducted;
        model.RelationshipDeducted = _RelationshipDeducted;
        model.ScandalLevel = _ScandalLevel;
    }

    /// <summary>
    /// Parameterless. It reads Penalty, so it throws if no model is bound, and the effect of
    /// dismissing is left to the model's command.
    /// </summary>
    public virtual void ExecuteDismiss()
    {
        ExecuteCommand(Penalty.Dismiss);
    }

}
