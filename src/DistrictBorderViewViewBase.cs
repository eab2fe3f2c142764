using UnityEngine;
using UnityEngine.UI;

// View class for 'Reputation'.
public class DistrictBorderViewViewBase : ReputationViewBase
{
    // Enables or disables binding for the 'Value' property.
    [UFToggleGroup("Value")]
    [HideInInspector]
    [UFRequireInstanceMethod("ValueChanged")]
    public bool _BindValue = true;

    // Enables or disables binding for the 'ViewSignal' property.
    [UFToggleGroup("ViewSignal")]
    [HideInInspector]
    [UFRequireInstanceMethod("ViewSignalChanged")]
    public bool _BindViewSignal = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Despite the class name, this view is backed by the Reputation view model from
        // ReputationController.
        return RequestViewModel(GameManager.Container.Resolve<ReputationController>());
    }

    /// <summary>
    /// Called when the value of the 'Value' property has changed.
    /// </summary>
    public virtual void ValueChanged(int value)
    {
    }

    /// <summary>
    /// Called when the value of the 'ViewSignal' property has changed.
    /// </summary>
    public virtual void ViewSignalChanged(int value)
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        if(_BindValue)
        {
            // Value and ViewSignal are separate int properties, each with its own toggle and hook.
            ViewBindings.BindProperty(this, Reputation._ValueProperty, ValueChanged, true);
        }
        if(_BindViewSignal)
        {
            // ViewSignalChanged receives an int that this base ignores, so any meaning of the
            // number lives in a subclass override.
            ViewBindings.BindProperty(this, Reputation._ViewSignalProperty, ViewSignalChanged, true);
        }
    }
}
