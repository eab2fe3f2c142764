using UnityEngine;

/// <summary>
/// Auto generated view bindings for the AiBribeView View.
/// Bind to viewmodel <see cref="BribeController"/>.<see cref="Bribe"/>
/// </summary>
public class AiBribeViewViewBase : BribeViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command DoBribe is executed.
    ///
    /// Editor category: DoBribe
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoBribe")]
    public bool _BindDoBribe = true;
    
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
    public virtual void DoBribeExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Only DoBribe is hooked. Unlike BribeViewViewBase, this view binds no budget, chance or
		// district.
		if (_BindDoBribe)
		{
			this.BindCommandExecuted(Bribe.DoBribe, DoBribeExecuted );
		}
	}
}
