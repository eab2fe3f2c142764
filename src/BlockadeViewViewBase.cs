using UnityEngine;

/// <summary>
/// Auto generated view bindings for the BlockadeView View.
/// Bind to viewmodel <see cref="BlockadeController"/>.<see cref="Blockade"/>
/// </summary>
public class BlockadeViewViewBase : BlockadeViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command SetDistrict is executed.
    ///
    /// Editor category: SetDistrict
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SetDistrict")]
    public bool _BindSetDistrict = true;

	/// <summary>
    /// Bind to this field to receive notification when command DoBlockade is executed.
    ///
    /// Editor category: DoBlockade
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoBlockade")]
    public bool _BindDoBlockade = true;

	/// <summary>
    /// Bind to this field to receive value change notification for Budget
    ///
    /// Editor category: Budget
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("BudgetChanged")]
    [UFToggleGroup("Budget")]
    public bool _BindBudget = true;
    
    /// <summary>
    /// requests a view model from the blockade controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // BlockadeController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<BlockadeController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void SetDistrictExecuted()
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void DoBlockadeExecuted()
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void BudgetChanged(int value)
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. The flags below are read only here, at bind time.
		base.Bind();
		if (_BindSetDistrict)
		{
			// SetDistrict is a command here, not a property. Its hook receives no district, so the
			// district has to be read from the view model.
			this.BindCommandExecuted(Blockade.SetDistrict, SetDistrictExecuted );
		}
		if (_BindDoBlockade)
		{
			// DoBlockadeExecuted takes no arguments, so the outcome has to be read from the view
			// model.
			this.BindCommandExecuted(Blockade.DoBlockade, DoBlockadeExecuted );
		}
		if (_BindBudget)
		{
			// BudgetChanged receives the new budget as an int.
			this.BindProperty(Blockade._BudgetProperty, BudgetChanged);
		}
	}
}
