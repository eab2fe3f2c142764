/*
 * Mixes two kinds of seeding for an EventsSystemViewModel. Four ViewBase fields are resolved to
 * the models those views hold, and two strings are copied directly. Seven Execute methods each
 * forward to the command of the same name on EventsSystem. Those methods read EventsSystem, so
 * calling one before a model is bound throws NullReferenceException.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class EventsSystemViewBase : ViewBase
{
    /// <summary>
    /// Holds another view, not a model. Initialization reads that view's ViewModelObject, so if the
    /// referenced view has no model yet, CurrentEvent is seeded as null.
    /// </summary>
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public ViewBase _CurrentEvent;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public ViewBase _CurrentCandidate;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public ViewBase _ModelCenter;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public ViewBase _CurrentEventInstance;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _OpenedEvent;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _OpenedEventTargetDistrict;

    public override Type ViewModelType
    {
        get { return typeof(EventsSystemViewModel); }
    }

    public EventsSystemViewModel EventsSystem
    {
        get { return (EventsSystemViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<EventsSystemController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        EventsSystemViewModel model = (EventsSystemViewModel)viewModel;
        // The null check covers an unassigned field. The as cast turns a view bound to a different
        // model type into null instead of throwing.
        model.CurrentEvent = _CurrentEvent == null ? null : _CurrentEvent.ViewModelObject as EventEntryViewModel;
        model.CurrentCandidate = _CurrentCandidate == null ? null : _CurrentCandidate.ViewModelObject as CandidateViewModel;
        model.ModelCenter = _ModelCenter == null ? null : _ModelCenter.ViewModelObject as ModelCenterViewModel;
        model.CurrentEventInstance = _CurrentEventInstance == null ? null : _CurrentEventInstance.ViewModelObject as EventInstanceViewModel;
        model.OpenedEvent = _OpenedEvent;
        model.OpenedEventTargetDistrict = _OpenedEventTargetDistrict;
    }

    public virtual void ExecuteInitialize()
    {
        ExecuteCommand(EventsSystem.Initialize);
    }

    public virtual void ExecuteReset()
    {
        ExecuteCommand(EventsSystem.Reset);
    }

    public virtual void ExecuteValidate()
    {
        ExecuteCommand(EventsSystem.Validate);
    }

    public virtual void ExecuteOpenRandomEvent(CandidateViewModel candidate)
    {
        ExecuteCommand(EventsSystem.OpenRandomEvent, candidate);
    }

    /// <summary>
    /// Passes the string argument unchanged to the model's ExecuteChoice command. The doubled name
    /// is that command name with the Execute prefix every forwarder here uses.
    /// </summary>
    public virtual void ExecuteExecuteChoice(string arg)
    {
        ExecuteCommand(EventsSystem.ExecuteChoice, arg);
    }

    public virtual void ExecuteProcessChoiceConditions()
    {
        ExecuteCommand(EventsSystem.ProcessChoiceConditions);
    }

    public virtual void ExecuteOpenEvent(string arg)
    {
        ExecuteCommand(EventsSystem.OpenEvent, arg);
    }

}
