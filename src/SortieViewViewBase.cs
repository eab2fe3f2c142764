using UnityEngine;

/// <summary>
/// Auto generated view bindings for the SortieView View.
/// Bind to viewmodel <see cref="SortieController"/>.<see cref="Sortie"/>
/// </summary>
public class SortieViewViewBase : SortieViewBase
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
    /// Bind to this field to receive value change notification for District
    ///
    /// Editor category: District
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("District")]
    public bool _BindDistrict = true;

	/// <summary>
    /// Bind to this field to receive value change notification for MinReputationChange
    ///
    /// Editor category: MinReputationChange
    /// </summary>
    [HideInInspector]
    [UFRequireInstanceMethod("MinReputationChangeChanged")]
    [UFToggleGroup("MinReputationChange")]
    public bool _BindMinReputationChange = true;

	/// <summary>
    /// Bind to this field to receive value change notification for MaxReputationChange
    ///
    /// Editor category: MaxReputationChange
    /// </summary>
    [HideInInspector, UFRequireInstanceMethod("MaxReputationChangeChanged")]
    [UFToggleGroup("MaxReputationChange")]
    public bool _BindMaxReputationChange = true;

	/// <summary>
    /// Bind to this field to receive notification when command DoSortie is executed.
    ///
    /// Editor category: DoSortie
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoSortie")]
    public bool _BindDoSortie = true;
    
    /// <summary>
    /// requests a view model from the sortie controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // The controller comes from the shared GameManager.Container, so SortieController has to
        // be registered there before this view asks for its model.
        return RequestViewModel(GameManager.Container.Resolve<SortieController>());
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
    public virtual void DistrictChanged(DistrictViewModel value)
	{
	}
	
	/// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    /// <param name="value">new property value</param>
    public virtual void MinReputationChangeChanged(int value)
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
    public virtual void DoSortieExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// The base wiring is set up before the hooks below are attached. A subclass that overrides
		// Bind should keep calling base.Bind first.
		base.Bind();
		// Each _Bind flag is read only here, at bind time, so clearing it after Bind has run
		// leaves the binding in place.
		if (_BindBudget)
		{
			this.BindProperty(Sortie._BudgetProperty, BudgetChanged);
		}
		if (_BindDistrict)
		{
			this.BindProperty(Sortie._DistrictProperty, DistrictChanged);
		}
		// Min and max reputation change are bound separately. Each hook sees only its own value,
		// so a subclass that shows the range has to keep the latest of both itself.
		if (_BindMinReputationChange)
		{
			this.BindProperty(Sortie._MinReputationChangeProperty, MinReputationChangeChanged);
		}
		if (_BindMaxReputationChange)
		{
			this.BindProperty(Sortie._MaxReputationChangeProperty, MaxReputationChangeChanged);
		}
		if (_BindDoSortie)
		{
			// DoSortieExecuted takes no arguments, so any outcome of the sortie has to be read
			// from the view model.
			this.BindCommandExecuted(Sortie.DoSortie, DoSortieExecuted );
		}
	}
}
