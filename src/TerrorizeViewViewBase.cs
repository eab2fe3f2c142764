using UnityEngine;
using UnityEngine.UI;

// View class for 'Terrorize'.
public class TerrorizeViewViewBase : TerrorizeViewBase
{
    // Enables or disables binding for the 'DoTerrorize' command.
    [UFToggleGroup("DoTerrorize")]
    [HideInInspector]
    public bool _BindDoTerrorize = true;

    // Enables or disables binding for the 'SetDistrict' command.
    [UFToggleGroup("SetDistrict")]
    [HideInInspector]
    public bool _BindSetDistrict = true;

    // Enables or disables binding for the 'Budget' property.
    [UFToggleGroup("Budget")]
    [HideInInspector]
    [UFRequireInstanceMethod("BudgetChanged")]
    public bool _BindBudget = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // TerrorizeController is also resolved by AiTerrorizeViewViewBase, which binds only
        // DoTerrorize.
        return RequestViewModel(GameManager.Container.Resolve<TerrorizeController>());
    }

    /// <summary>
    /// Handle the <see cref="Terrorize.DoTerrorize"/> command.
    /// </summary>
    public virtual void DoTerrorizeExecuted()
    {
    }

    /// <summary>
    /// Handle the <see cref="Terrorize.SetDistrict"/> command.
    /// </summary>
    public virtual void SetDistrictExecuted()
    {
    }

    /// <summary>
    /// Called when the value of the 'Budget' property has changed.
    /// </summary>
    public virtual void BudgetChanged(int value)
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        if(_BindDoTerrorize)
        {
            // DoTerrorizeExecuted takes no arguments and is empty in this base.
            ViewBindings.BindCommandExecuted(this, Terrorize.DoTerrorize, DoTerrorizeExecuted);
        }
        if(_BindSetDistrict)
        {
            // This is Terrorize.SetDistrict, which is separate from the identically named commands
            // on Fabricate and RaiseFunds.
            ViewBindings.BindCommandExecuted(this, Terrorize.SetDistrict, SetDistrictExecuted);
        }
        if(_BindBudget)
        {
            // BudgetChanged receives the new int budget of the Terrorize view model on each
            // change.
            ViewBindings.BindProperty(this, Terrorize._BudgetProperty, BudgetChanged, true);
        }
    }
}
