/*
 * Abstract view base that binds to an ActionNotificationViewModel. It gets that model by passing
 * the ActionNotificationController resolved from GameManager.Container to RequestViewModel. When
 * the model is initialized, it copies six fields, hidden from the Unity inspector, into it
 * one-to-one. The ActionNotification property is a typed view over ViewModelObject.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ActionNotificationViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _CandidateName;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _CharacterAvatar;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _ActionName;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _DistrictId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _Text;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public NotificationType _Type;

    public override Type ViewModelType
    {
        get { return typeof(ActionNotificationViewModel); }
    }

    public ActionNotificationViewModel ActionNotification
    {
        // A direct cast, not an as cast: it throws InvalidCastException if ViewModelObject holds
        // another model type, and returns null when no model is set.
        get { return (ActionNotificationViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ActionNotificationController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        ActionNotificationViewModel model = (ActionNotificationViewModel)viewModel;
        model.CandidateName = _CandidateName;
        model.CharacterAvatar = _CharacterAvatar;
        model.ActionName = _ActionName;
        model.DistrictId = _DistrictId;
        model.Text = _Text;
        model.Type = _Type;
    }
}
