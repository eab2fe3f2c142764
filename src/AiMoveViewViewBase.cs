using UnityEngine;

/// <summary>
/// Auto generated view bindings for the AiMoveView View.
/// Bind to viewmodel <see cref="MoveController"/>.<see cref="Move"/>
/// </summary>
public class AiMoveViewViewBase : MoveViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command DoMove is executed.
    ///
    /// Editor category: DoMove
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoMove")]
    public bool _BindDoMove = true;
    
    /// <summary>
    /// requests a view model from the move controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // MoveController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<MoveController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void DoMoveExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Only the DoMove command is hooked. No Move values are bound by this view.
		if (_BindDoMove)
		{
			this.BindCommandExecuted(Move.DoMove, DoMoveExecuted );
		}
	}
}
