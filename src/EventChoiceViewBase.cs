/*
 * Gives a view an EventChoiceViewModel, obtained through the resolved EventChoiceController and
 * seeded from five hidden fields when the model is initialized.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class EventChoiceViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _ChoiceId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _Text;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public bool _Enabled;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public bool _Selectable;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _Reason;

    public override Type ViewModelType
    {
        get { return typeof(EventChoiceViewModel); }
    }

    public EventChoiceViewModel EventChoice
    {
        get { return (EventChoiceViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<EventChoiceController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // Each value is copied as it is, with no checks. _Enabled and _Selectable are set
        // separately, so any combination of the two reaches the model.
        EventChoiceViewModel model = (EventChoiceViewModel)viewModel;
        model.ChoiceId = _ChoiceId;
        model.Text = _Text;
        model.Enabled = _Enabled;
        model.Selectable = _Selectable;
        model.Reason = _Reason;
    }
}
