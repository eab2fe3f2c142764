/*
 * Abstract view base for an EventEntryViewModel with no commands. CreateModel requests the model
 * through the resolved EventEntryController. InitializeViewModel then copies eleven hidden string,
 * int, bool and float fields into it one-to-one. The EventEntry property casts ViewModelObject to
 * the model type.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class EventEntryViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _EventId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _Type;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _GroupId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _RendererId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _SequenceName;
    /// <summary>
    /// A plain int. Nothing here links it to _SequenceName or checks its range, so zero or a
    /// negative number passes straight to the model.
    /// </summary>
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _SequenceNumber;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _Text;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _Image;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public bool _Repeating;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public bool _Locked;
    /// <summary>
    /// Copied as a float with no bound or normalization, so 0 or a negative weight reaches the
    /// model unchanged.
    /// </summary>
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public float _Weight;

    public override Type ViewModelType
    {
        get { return typeof(EventEntryViewModel); }
    }

    public EventEntryViewModel EventEntry
    {
        get { return (EventEntryViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<EventEntryController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        EventEntryViewModel model = (EventEntryViewModel)viewModel;
        model.EventId = _EventId;
        model.Type = _Type;
        model.GroupId = _GroupId;
        model.RendererId = _RendererId;
        model.SequenceName = _SequenceName;
        model.SequenceNumber = _SequenceNumber;
        model.Text = _Text;
        model.Image = _Image;
        model.Repeating = _Repeating;
        model.Locked = _Locked;
        model.Weight = _Weight;
    }

}
