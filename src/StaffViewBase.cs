/*
 * Generated base view for a staff member. Nineteen hidden fields hold the starting salary,
 * loyalty, type and district, the move and action counters with their maxima, and display data.
 * InitializeViewModel copies them onto a StaffViewModel requested through the container-resolved
 * StaffController. Three Execute methods send district-change commands to the bound model.
 */
using System;
using UnityEngine;

[DiagramInfo("PartyAnimals")]
public abstract class StaffViewBase : ViewBase 
{

    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Salary;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Boolean _SalaryPaid;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _Loyalty;
    /// <summary>
    /// This is the only enum-typed field, and it is copied to the model as it is.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  StaffType _Type;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _Name;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _CurrentDistrict;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _Avatar;
    /// <summary>
    /// The lower-case counters pair current counts with their maxima, and both are copied
    /// independently. A starting moveCount of 3 against a maxMoveCount of 2 therefore reaches the
    /// model exactly as set.
    /// </summary>
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _moveCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _actionCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _maxMoveCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _maxActionCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _CommandPrice;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _TerrorCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _DisableCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.Int32 _ActionTurnsCount;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _CharacterAvatar;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _AbilityDescription;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _MoveSoundSignal;
    [HideInInspector]
    [UFGroup("View Model Properties")]
    public  System.String _ResponseSoundSignal;

    public override Type ViewModelType
    {
        get { return typeof (StaffViewModel); }
    }

    /// <summary>
    /// Casts ViewModelObject on each read and throws if a different view model type is bound.
    /// </summary>
    public StaffViewModel Staff
    {
        get { return (StaffViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    /// <summary>
    /// Creates the view model for StaffView.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // StaffController must be registered in GameManager.Container before this view creates its
        // model.
        return RequestViewModel(GameManager.Container.Resolve<StaffController>());
    }

    /// <summary>
    /// Initializes the view with the instance of its viewmodel
    /// </summary>
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // Copies every field as set, with no derived values; SalaryPaid starts false unless it was
        // set, since that is the default for a bool.
        var model = (StaffViewModel)viewModel;
        model.Salary = _Salary;
        model.SalaryPaid = _SalaryPaid;
        model.Loyalty = _Loyalty;
        model.Type = _Type;
        model.Name = _Name;
        model.CurrentDistrict = _CurrentDistrict;
        model.Avatar = _Avatar;
        model.moveCount = _moveCount;
        model.actionCount = _actionCount;
        model.maxMoveCount = _maxMoveCount;
        model.maxActionCount = _maxActionCount;
        model.CommandPrice = _CommandPrice;
        model.TerrorCount = _TerrorCount;
        model.DisableCount = _DisableCount;
        model.ActionTurnsCount = _ActionTurnsCount;
        model.CharacterAvatar = _CharacterAvatar;
        model.AbilityDescription = _AbilityDescription;
        model.MoveSoundSignal = _MoveSoundSignal;
        model.ResponseSoundSignal = _ResponseSoundSignal;
    }
    // Some helpful execution methods

    public virtual void ExecuteChangeDistrict (System.String arg) {
        // Casts ViewModelObject directly instead of going through the Staff property, which has
        // the same effect; the string argument is passed to ChangeDistrict unchanged.
        ExecuteCommand(((StaffViewModel)this.ViewModelObject).ChangeDistrict , arg);
    }

    public virtual void ExecuteMoveInstantly (System.String arg) {
        ExecuteCommand(((StaffViewModel)this.ViewModelObject).MoveInstantly , arg);
    }

    /// <summary>
    /// Works the same way as the other two, targeting ChangeDistrictUsingAction with the given
    /// string.
    /// </summary>
    public virtual void ExecuteChangeDistrictUsingAction (System.String arg) {
        ExecuteCommand(((StaffViewModel)this.ViewModelObject).ChangeDistrictUsingAction , arg);
    }
}
