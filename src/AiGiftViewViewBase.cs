using UnityEngine;

/// <summary>
/// Auto generated view bindings for the AiGiftView View.
/// Bind to viewmodel <see cref="GiftController"/>.<see cref="Gift"/>
/// </summary>
public class AiGiftViewViewBase : GiftViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command DoGift is executed.
    ///
    /// Editor category: DoGift
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoGift")]
    public bool _BindDoGift = true;
    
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
    public virtual void DoGiftExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Only DoGift is hooked. Unlike GiftViewViewBase, this view binds no budget, chance or
		// district command.
		if (_BindDoGift)
		{
			this.BindCommandExecuted(Gift.DoGift, DoGiftExecuted );
		}
	}
}
