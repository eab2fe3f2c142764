// View class for 'EventsSystem': the events menu's hooks after the events are initialized and after one is opened.
public class EventsMenuViewViewBase : EventsSystemViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<EventsSystemController>());
    }

    public virtual void InitializeExecuted()
    {
    }

    public virtual void OpenEventExecuted()
    {
    }

    public override void Bind()
    {
        base.Bind();
        ViewBindings.BindCommandExecuted(this, EventsSystem.Initialize, InitializeExecuted);
        ViewBindings.BindCommandExecuted(this, EventsSystem.OpenEvent, OpenEventExecuted);
    }
}
