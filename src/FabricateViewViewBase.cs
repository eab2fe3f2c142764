using UnityEngine;
using UnityEngine.UI;

// View class for 'Fabricate'.
public class FabricateViewViewBase : FabricateViewBase
{
    // Enables or disables binding for the 'DoFabricate' command.
    [UFToggleGroup("DoFabricate")]
    [HideInInspector]
    public bool _BindDoFabricate = true;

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
        // AiFabricateViewViewBase resolves the same controller type but binds only DoFabricate.
        return RequestViewModel(GameManager.Container.Resolve<FabricateController>());
    }

    /// <summary>
    /// Handle the <see cref="Fabricate.DoFabricate"/> command.
    /// </summary>
    public virtual void DoFabricateExecuted()
    {
    }

    /// <summary>
    /// Handle the <see cref="Fabricate.SetDistrict"/> command.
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
        if(_BindDoFabricate)
        {
            // DoFabricateExecuted takes no arguments and runs only after the command has executed.
            ViewBindings.BindCommandExecuted(this, Fabricate.DoFabricate, DoFabricateExecuted);
        }
        if(_BindSetDistrict)
        {
            // This is Fabricate.SetDistrict. The RaiseFunds and Terrorize views bind commands of
            // the same name on their own view models.
            ViewBindings.BindCommandExecuted(this, Fabricate.SetDistrict, SetDistrictExecuted);
        }
        if(_BindBudget)
        {
            // BudgetChanged receives the new budget as an int each time the bound property
            // changes.
            ViewBindings.BindProperty(this, Fabricate._BudgetProperty, BudgetChanged, true);
        }
    }
}
