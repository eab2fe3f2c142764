using UnityEngine;

/// <summary>
/// Auto generated view bindings for the BribeView View.
/// Bind to viewmodel <see cref="BribeController"/>.<see cref="Bribe"/>
/// </summary>
public class BribeViewViewBase : BribeViewBase
{
	/// <summary>
    /// Bind to this field to receive value change notification for Budget
    ///
    /// Editor category: Budget
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("BudgetChanged")]
    [UFToggleGroup("Budget")]
    public bool _BindBudget = true;

	/// <summary>
    /// Bind to this field to receive value change notification for Chance
    ///
    /// Editor category: Chance
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("ChanceChanged")]
    [UFToggleGroup("Chance")]
    public bool _BindChance = true;

	/// <summary>
    /// Bind to this field to receive value change notification for MaxReputationChange
    ///
    /// Editor category: MaxReputationChange
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("MaxReputationChangeChanged")]
    [UFToggleGroup("MaxReputationChange")]
    public bool _BindMaxReputationChange = true;

	/// <summary>
    /// Bind to this field to receive notification when command DoBribe is executed.
    ///
    /// Editor category: DoBribe
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoBribe")]
    public bool _BindDoBribe = true;

	/// <summary>
    /// Bind to this field to receive value change notification for District
    ///
    /// Editor category: District
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("District")]
    public bool _BindDistrict = true;
    
    /// <summary>
    /// requests a view model from the bribe controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // BribeController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<BribeController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void BudgetChanged(int value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void ChanceChanged(int value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void MaxReputationChangeChanged(int value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void DoBribeExecuted()
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void DistrictChanged(DistrictViewModel value)
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring comes first. Overrides of Bind should keep calling it.
		base.Bind();
		// Each _Bind flag is read only here, so clearing one after Bind has run leaves the binding
		// in place.
		if (_BindBudget)
		{
			this.BindProperty(Bribe._BudgetProperty, BudgetChanged);
		}
		if (_BindChance)
		{
			// ChanceChanged receives the chance as an int.
			this.BindProperty(Bribe._ChanceProperty, ChanceChanged);
		}
		if (_BindMaxReputationChange)
		{
			// A bribe binds only a maximum reputation change. The sortie view binds both a minimum
			// and a maximum.
			this.BindProperty(Bribe._MaxReputationChangeProperty, MaxReputationChangeChanged);
		}
		if (_BindDoBribe)
		{
			// DoBribeExecuted takes no arguments, so the bribe's outcome has to be read from the
			// view model.
			this.BindCommandExecuted(Bribe.DoBribe, DoBribeExecuted );
		}
		if (_BindDistrict)
		{
			// District is bound after the command, and it arrives as a DistrictViewModel reference
			// separate from the numeric values above.
			this.BindProperty(Bribe._DistrictProperty, DistrictChanged);
		}
	}
}
