using UnityEngine;

/// <summary>
/// Auto generated view bindings for the GiftView View.
/// Bind to viewmodel <see cref="GiftController"/>.<see cref="Gift"/>
/// </summary>
public class GiftViewViewBase : GiftViewBase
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
    /// Bind to this field to receive notification when command DoGift is executed.
    ///
    /// Editor category: DoGift
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoGift")]
    public bool _BindDoGift = true;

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
    /// Bind to this field to receive value change notification for RelationshipChange
    ///
    /// Editor category: RelationshipChange
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("RelationshipChangeChanged")]
    [UFToggleGroup("RelationshipChange")]
    public bool _BindRelationshipChange = true;

	/// <summary>
    /// Bind to this field to receive notification when command SetPatronType is executed.
    ///
    /// Editor category: SetPatronType
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("SetPatronType")]
    public bool _BindSetPatronType = true;
    
    /// <summary>
    /// requests a view model from the gift controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // GiftController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<GiftController>());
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
    public virtual void DoGiftExecuted()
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
    public virtual void RelationshipChangeChanged(int value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void SetPatronTypeExecuted()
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
		if (_BindSetDistrict)
		{
			// SetDistrict is a command with a hook that receives no value, so the chosen district
			// has to be read from the view model.
			this.BindCommandExecuted(Gift.SetDistrict, SetDistrictExecuted );
		}
		if (_BindDoGift)
		{
			// DoGiftExecuted takes no arguments, so the gift's outcome has to be read from the
			// view model.
			this.BindCommandExecuted(Gift.DoGift, DoGiftExecuted );
		}
		if (_BindBudget)
		{
			this.BindProperty(Gift._BudgetProperty, BudgetChanged);
		}
		if (_BindChance)
		{
			// Chance and RelationshipChange come through separate int hooks. A subclass that shows
			// both together must keep the latest of each.
			this.BindProperty(Gift._ChanceProperty, ChanceChanged);
		}
		if (_BindRelationshipChange)
		{
			this.BindProperty(Gift._RelationshipChangeProperty, RelationshipChangeChanged);
		}
		if (_BindSetPatronType)
		{
			// SetPatronType is a command without a value, so its hook has to read the chosen
			// patron type from the view model.
			this.BindCommandExecuted(Gift.SetPatronType, SetPatronTypeExecuted );
		}
	}
}
