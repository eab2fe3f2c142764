/*
 * Generated base view for a candidate. Public fields hidden from the Unity inspector hold the
 * starting values, and CreateModel asks the container-resolved CandidateController for a view
 * model. InitializeViewModel then copies each field onto that model. The Candidate property
 * exposes the bound model, and the Execute methods forward UI calls to the model's commands
 * through ExecuteCommand.
 */
using System;
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class CandidateViewBase : ViewBase 
{

    /// <summary>
    /// HideInInspector keeps these public fields out of the default inspector while Unity still
    /// serializes them, so values set elsewhere still reach InitializeViewModel.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _Name;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _CharacterId;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _PlayerType;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _StartingMoney;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Money;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _CommandPoints;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _StartingDistrict;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _UniqueAction;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _ReplaceStaffCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _CorruptionPoints;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _ScandalousActionCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Single _CorruptionMultiplier;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Expenditures;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _RaiseFundsAmount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _ScandalThreshold;

    public override Type ViewModelType
    {
        get { return typeof (CandidateViewModel); }
    }

    /// <summary>
    /// Casts ViewModelObject on each read, so it throws InvalidCastException if a different view
    /// model type is bound; the setter rebinds without any type check.
    /// </summary>
    public CandidateViewModel Candidate
    {
        get { return (CandidateViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for CandidateView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // The controller is resolved from GameManager.Container, so CandidateController must be
        // registered there before this view creates its model.
        return RequestViewModel(GameManager.Container.Resolve<CandidateController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // The direct cast assumes the base passes a CandidateViewModel. All fifteen fields are
        // copied as plain values with no validation: a _Money of 0 reaches the model as 0, and
        // strings are copied as the same references.
        var model = (CandidateViewModel)viewModel;
        model.Name = _Name;
        model.CharacterId = _CharacterId;
        model.PlayerType = _PlayerType;
        model.StartingMoney = _StartingMoney;
        model.Money = _Money;
        model.CommandPoints = _CommandPoints;
        model.StartingDistrict = _StartingDistrict;
        model.UniqueAction = _UniqueAction;
        model.ReplaceStaffCount = _ReplaceStaffCount;
        model.CorruptionPoints = _CorruptionPoints;
        model.ScandalousActionCount = _ScandalousActionCount;
        // CorruptionMultiplier is the only float among these fields; the rest are strings or ints.
        model.CorruptionMultiplier = _CorruptionMultiplier;
        model.Expenditures = _Expenditures;
        model.RaiseFundsAmount = _RaiseFundsAmount;
        model.ScandalThreshold = _ScandalThreshold;
    }
    // Some helpful execution methods

    public virtual void ExecuteSpendCommandPoints (StaffViewModel staff) {
        // Reads Candidate at call time, so the command belongs to whichever model is bound at that
        // moment; the staff view model is passed as the command argument.
        ExecuteCommand(Candidate.SpendCommandPoints , staff);
    }

    public virtual void ExecuteUseCommandPoints (System.Int32 arg) {
        ExecuteCommand(Candidate.UseCommandPoints , arg);
    }

    public virtual void ExecuteAddCommandPoints (System.Int32 arg) {
        ExecuteCommand(Candidate.AddCommandPoints , arg);
    }

    public virtual void ExecuteSetCommandPoints (System.Int32 arg) {
        ExecuteCommand(Candidate.SetCommandPoints , arg);
    }

    public virtual void ExecuteAddBonus (CandidateBonusViewModel candidateBonus) {
        ExecuteCommand(Candidate.AddBonus , candidateBonus);
    }

    public virtual void ExecuteAddIssue (IssueViewModel issue) {
        ExecuteCommand(Candidate.AddIssue , issue);
    }

    /// <summary>
    /// Clear takes no argument, so ExecuteCommand is called with the command alone.
    /// </summary>
    public virtual void ExecuteClear () {
        ExecuteCommand(Candidate.Clear );
    }
}
