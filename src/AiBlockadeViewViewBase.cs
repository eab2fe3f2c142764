using UnityEngine;

/// <summary>
/// Auto generated view bindings for the AiBlockadeView View.
/// Bind to viewmodel <see cref="BlockadeController"/>.<see cref="Blockade"/>
/// </summary>
public class AiBlockadeViewViewBase : BlockadeViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command DoBlockade is executed.
    ///
    /// Editor category: DoBlockade
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoBlockade")]
    public bool _BindDoBlockade = true;
    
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
    public virtual void DoBlockadeExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Only DoBlockade is hooked. Unlike BlockadeViewViewBase, this view binds neither
		// SetDistrict nor Budget.
		if (_BindDoBlockade)
		{
			this.BindCommandExecuted(Blockade.DoBlockade, DoBlockadeExecuted );
		}
	}
}
