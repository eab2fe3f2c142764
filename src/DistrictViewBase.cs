/*
 * Generated base view for a map district. Nineteen hidden fields carry its starting state, such as
 * population, prices, blocking, bribe count and signals. InitializeViewModel copies them onto a
 * DistrictViewModel obtained through the container-resolved DistrictController. The Execute
 * methods forward preparation, end-of-turn reset, clearing and acquisition commands to the bound
 * model, reading District at call time.
 */
using System;
using UnityEngine;


[DiagramInfo("PartyAnimals")]
public abstract class DistrictViewBase : ViewBase 
{

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _DistrictSet;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Population;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _Name;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _LastDayAction;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _BlockedBy;
    /// <summary>
    /// The count and the flag are copied independently, so the model receives whatever pair was
    /// set.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _BlockedCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Boolean _Blocked;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _LastCampaignedCandidate;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _CampaignPrice;
    /// <summary>
    /// The base price and the decided price are distinct values, and both are copied unchanged, so
    /// the decided price does not default to the base price.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _DecidedCampaignPrice;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _BribePrice;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _DecidedBribePrice;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _BribeCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Boolean _Selected;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _LastUpdatedPatron;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _UnaccountedVoters;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _LastUpdatedConcern;
    /// <summary>
    /// The two signal fields are plain ints copied like the rest, starting at 0 unless set.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _OwnershipSignal;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _ReputationChangedSignal;

    public override Type ViewModelType
    {
        get { return typeof (DistrictViewModel); }
    }

    /// <summary>
    /// Casts ViewModelObject on each read and throws if a different view model type is bound.
    /// </summary>
    public DistrictViewModel District
    {
        get { return (DistrictViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for DistrictView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<DistrictController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // Each value is copied as set, with no checks and no derived values.
        var model = (DistrictViewModel)viewModel;
        model.DistrictSet = _DistrictSet;
        model.Population = _Population;
        model.Name = _Name;
        model.LastDayAction = _LastDayAction;
        model.BlockedBy = _BlockedBy;
        model.BlockedCount = _BlockedCount;
        model.Blocked = _Blocked;
        model.LastCampaignedCandidate = _LastCampaignedCandidate;
        model.CampaignPrice = _CampaignPrice;
        model.DecidedCampaignPrice = _DecidedCampaignPrice;
        model.BribePrice = _BribePrice;
        model.DecidedBribePrice = _DecidedBribePrice;
        model.BribeCount = _BribeCount;
        model.Selected = _Selected;
        model.LastUpdatedPatron = _LastUpdatedPatron;
        model.UnaccountedVoters = _UnaccountedVoters;
        model.LastUpdatedConcern = _LastUpdatedConcern;
        model.OwnershipSignal = _OwnershipSignal;
        model.ReputationChangedSignal = _ReputationChangedSignal;
    }
    // Some helpful execution methods

    public virtual void ExecutePrepare () {
        ExecuteCommand(District.Prepare );
    }

    /// <summary>
    /// The end-of-turn reset is passed a candidate view model as its argument.
    /// </summary>
    public virtual void ExecuteResetOnEndTurn (CandidateViewModel candidate) {
        ExecuteCommand(District.ResetOnEndTurn , candidate);
    }

    public virtual void ExecuteClear () {
        ExecuteCommand(District.Clear );
    }

    /// <summary>
    /// Both acquisition commands take a string argument, which is forwarded to the command
    /// unchanged.
    /// </summary>
    public virtual void ExecuteProcessAcquisition (System.String arg) {
        ExecuteCommand(District.ProcessAcquisition , arg);
    }

    public virtual void ExecuteProcessFullyOwnedAcquisition (System.String arg) {
        ExecuteCommand(District.ProcessFullyOwnedAcquisition , arg);
    }
}
