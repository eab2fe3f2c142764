using UnityEngine;
using UnityEngine.UI;

// View class for 'RaiseFunds'.
public class RaiseFundsViewViewBase : RaiseFundsViewBase
{
    // Enables or disables binding for the 'DoRaiseFunds' command.
    [UFToggleGroup("DoRaiseFunds")]
    [HideInInspector]
    public bool _BindDoRaiseFunds = true;

    // Enables or disables binding for the 'SetDistrict' command.
    [UFToggleGroup("SetDistrict")]
    [HideInInspector]
    public bool _BindSetDistrict = true;

    // Enables or disables binding for the 'ExpectedFundsRaised' property.
    [UFToggleGroup("ExpectedFundsRaised")]
    [HideInInspector]
    [UFRequireInstanceMethod("ExpectedFundsRaisedChanged")]
    public bool _BindExpectedFundsRaised = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // AiRaiseFundsViewViewBase resolves this same controller type but binds only DoRaiseFunds,
        // not SetDistrict or ExpectedFundsRaised.
        return RequestViewModel(GameManager.Container.Resolve<RaiseFundsController>());
    }

    /// <summary>
    /// Handle the <see cref="RaiseFunds.DoRaiseFunds"/> command.
    /// </summary>
    public virtual void DoRaiseFundsExecuted()
    {
    }

    /// <summary>
    /// Handle the <see cref="RaiseFunds.SetDistrict"/> command.
    /// </summary>
    public virtual void SetDistrictExecuted()
    {
    }

    /// <summary>
    /// Called when the value of the 'ExpectedFundsRaised' property has changed.
    /// </summary>
    public virtual void ExpectedFundsRaisedChanged(int value)
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        // Base bindings are set up first, and the three optional bindings below follow in
        // declaration order.
        base.Bind();
        if(_BindDoRaiseFunds)
        {
            ViewBindings.BindCommandExecuted(this, RaiseFunds.DoRaiseFunds, DoRaiseFundsExecuted);
        }
        if(_BindSetDistrict)
        {
            // SetDistrictExecuted receives no arguments, so an override learns about the chosen
            // district only from state it reads itself.
            ViewBindings.BindCommandExecuted(this, RaiseFunds.SetDistrict, SetDistrictExecuted);
        }
        if(_BindExpectedFundsRaised)
        {
            // ExpectedFundsRaisedChanged gets the new int value. With the flag off, the hook still
            // exists but this view never calls it.
            ViewBindings.BindProperty(this, RaiseFunds._ExpectedFundsRaisedProperty, ExpectedFundsRaisedChanged, true);
        }
    }
}
