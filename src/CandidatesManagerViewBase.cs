/*
 * Generated base view for the candidates manager. It creates its view model through a
 * CandidatesManagerController taken from the container. It links the current candidate and the
 * campaign manager by reading the view models of two other views. It also exposes Execute wrappers
 * that send turn, setup and staff commands to the bound model.
 */
using System;
using UnityEngine;

[DiagramInfo("PartyAnimals")]
public abstract class CandidatesManagerViewBase : ViewBase 
{

    /// <summary>
    /// These fields hold other views rather than values; only the view model each view is bound to
    /// is passed on to the model.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _CurrentCandidate;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  ViewBase _CampaignManager;

    public override Type ViewModelType
    {
        get { return typeof (CandidatesManagerViewModel); }
    }

    public CandidatesManagerViewModel CandidatesManager
    {
        // Throws InvalidCastException if the bound object is not a CandidatesManagerViewModel.
        get { return (CandidatesManagerViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for CandidatesManagerView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        var model = (CandidatesManagerViewModel)viewModel;
        // A missing view gives null. The as cast also gives null when the referenced view is bound
        // to some other view model type, so CurrentCandidate can be null even when the field is
        // set. For Unity objects the == null test is also true once the view has been destroyed.
        model.CurrentCandidate = _CurrentCandidate == null ? null : _CurrentCandidate.ViewModelObject as CandidateViewModel;
        // Same pattern: the campaign manager link is null unless _CampaignManager is bound to a
        // CampaignManagerViewModel.
        model.CampaignManager = _CampaignManager == null ? null : _CampaignManager.ViewModelObject as CampaignManagerViewModel;
    }
    // Some helpful execution methods

    public virtual void ExecuteInitializeCandidates () {
        ExecuteCommand(CandidatesManager.InitializeCandidates );
    }

    public virtual void ExecuteSwitchTurn () {
        ExecuteCommand(CandidatesManager.SwitchTurn );
    }

    public virtual void ExecuteInitialSwitchTurn () {
        ExecuteCommand(CandidatesManager.InitialSwitchTurn );
    }

    public virtual void ExecuteResolveDistrictCaptureEffects (DistrictViewModel district) {
        ExecuteCommand(CandidatesManager.ResolveDistrictCaptureEffects , district);
    }

    public virtual void ExecuteSetPlayerCandidateName (System.String arg) {
        ExecuteCommand(CandidatesManager.SetPlayerCandidateName , arg);
    }

    public virtual void ExecuteSetPlayerCharacterId (System.String arg) {
        ExecuteCommand(CandidatesManager.SetPlayerCharacterId , arg);
    }

    public virtual void ExecuteSetCandidate1UniqueAction (System.String arg) {
        ExecuteCommand(CandidatesManager.SetCandidate1UniqueAction , arg);
    }

    public virtual void ExecuteSetCandidate1StartingFunds (System.Int32 arg) {
        ExecuteCommand(CandidatesManager.SetCandidate1StartingFunds , arg);
    }

    public virtual void ExecuteClearCandidate1Bonus () {
        ExecuteCommand(CandidatesManager.ClearCandidate1Bonus );
    }

    public virtual void ExecuteAddCandidate1Bonus (CandidateBonusViewModel candidateBonus) {
        ExecuteCommand(CandidatesManager.AddCandidate1Bonus , candidateBonus);
    }

    public virtual void ExecuteAssignCommandPoints () {
        ExecuteCommand(CandidatesManager.AssignCommandPoints );
    }

    public virtual void ExecuteEndDay () {
        ExecuteCommand(CandidatesManager.EndDay );
    }

    public virtual void ExecuteReset () {
        ExecuteCommand(CandidatesManager.Reset );
    }

    public virtual void ExecuteRunStartOfTurnProcesses () {
        ExecuteCommand(CandidatesManager.RunStartOfTurnProcesses );
    }

    public virtual void ExecuteMarkAllStaffAsUnpaid () {
        ExecuteCommand(CandidatesManager.MarkAllStaffAsUnpaid );
    }

    /// <summary>
    /// The staff-targeted commands take a staff view model as their argument; the other wrappers
    /// here take no argument, a string or an int.
    /// </summary>
    public virtual void ExecutePaySalary (StaffViewModel staff) {
        ExecuteCommand(CandidatesManager.PaySalary , staff);
    }

    public virtual void ExecuteConsumeAction (StaffViewModel staff) {
        ExecuteCommand(CandidatesManager.ConsumeAction , staff);
    }
}
