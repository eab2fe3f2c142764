using UnityEngine;
using UnityEngine.UI;

// View class for 'EventsSystem'.
public class EventWindowViewBase : EventsSystemViewBase
{
    // Enables or disables binding for the 'OpenRandomEvent' command.
    [UFToggleGroup("OpenRandomEvent")]
    [HideInInspector]
    public bool _BindOpenRandomEvent = true;

    // Enables or disables binding for the 'ExecuteChoice' command.
    [UFToggleGroup("ExecuteChoice")]
    [HideInInspector]
    public bool _BindExecuteChoice = true;

    // Enables or disables binding for the 'ProcessChoiceConditions' command.
    [UFToggleGroup("ProcessChoiceConditions")]
    [HideInInspector]
    public bool _BindProcessChoiceConditions = true;

    // Enables or disables binding for the 'OpenEvent' command.
    [UFToggleGroup("OpenEvent")]
    [HideInInspector]
    public bool _BindOpenEvent = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Although the class is called EventWindow, it is backed by the EventsSystem view model
        // from EventsSystemController.
        return RequestViewModel(GameManager.Container.Resolve<EventsSystemController>());
    }

    /// <summary>
    /// Handle the <see cref="EventsSystem.OpenRandomEvent"/> command.
    /// </summary>
    public virtual void OpenRandomEventExecuted()
    {
    }

    /// <summary>
    /// Handle the <see cref="EventsSystem.ExecuteChoice"/> command.
    /// </summary>
    public virtual void ExecuteChoiceExecuted()
    {
    }

    /// <summary>
    /// Handle the <see cref="EventsSystem.ProcessChoiceConditions"/> command.
    /// </summary>
    public virtual void ProcessChoiceConditionsExecuted()
    {
    }

    /// <summary>
    /// Handle the <see cref="EventsSystem.OpenEvent"/> command.
    /// </summary>
    public virtual void OpenEventExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        // Each of the four event commands has its own flag and empty hook, so a subclass reacts
        // only to the commands it overrides.
        if(_BindOpenRandomEvent)
        {
            // OpenRandomEvent and OpenEvent are separate commands. Opening by either route calls a
            // different hook.
            ViewBindings.BindCommandExecuted(this, EventsSystem.OpenRandomEvent, OpenRandomEventExecuted);
        }
        if(_BindExecuteChoice)
        {
            // ExecuteChoiceExecuted receives no arguments, so which choice ran is not passed to
            // the hook.
            ViewBindings.BindCommandExecuted(this, EventsSystem.ExecuteChoice, ExecuteChoiceExecuted);
        }
        if(_BindProcessChoiceConditions)
        {
            // ProcessChoiceConditions is bound separately from ExecuteChoice, so the two hooks
            // fire independently of each other.
            ViewBindings.BindCommandExecuted(this, EventsSystem.ProcessChoiceConditions, ProcessChoiceConditionsExecuted);
        }
        if(_BindOpenEvent)
        {
            ViewBindings.BindCommandExecuted(this, EventsSystem.OpenEvent, OpenEventExecuted);
        }
    }
}
