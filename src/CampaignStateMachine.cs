/// <summary>
/// Adds nothing to its base class; the constructor only passes the view model and property name on
/// to it.
/// </summary>
public class CampaignStateMachine : CampaignStateMachineBase
{
    public CampaignStateMachine(ViewModel vm, string propertyName) : base(vm, propertyName) { }
}
