/*
 * Abstract view base for a PatronViewModel. Three hidden fields seed the model obtained through
 * the resolved PatronController, and one forwarder sends relationship updates to the model.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class PatronViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _Name;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _AvatarId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public PatronType _Type;

    public override Type ViewModelType
    {
        get { return typeof(PatronViewModel); }
    }

    public PatronViewModel Patron
    {
        get { return (PatronViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<PatronController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        PatronViewModel model = (PatronViewModel)viewModel;
        model.Name = _Name;
        model.AvatarId = _AvatarId;
        model.Type = _Type;
    }

    /// <summary>
    /// The whole UpdateRelationshipParams object is passed as a single argument. Its contents are
    /// read by the command, not checked here.
    /// </summary>
    public virtual void ExecuteUpdateRelationship(UpdateRelationshipParams arg)
    {
        ExecuteCommand(Patron.UpdateRelationship, arg);
    }
}
