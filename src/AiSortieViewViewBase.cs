using UnityEngine;

/// <summary>
/// Auto generated view bindings for the AiSortieView View.
/// Bind to viewmodel <see cref="SortieController"/>.<see cref="Sortie"/>
/// </summary>
public class AiSortieViewViewBase : SortieViewBase
{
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
        // SortieController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<SortieController>());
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
		base.Bind();
		// Only DoSortie is hooked. Unlike SortieViewViewBase, this view binds no budget, district
		// or reputation values.
		if (_BindDoSortie)
		{
			this.BindCommandExecuted(Sortie.DoSortie, DoSortieExecuted );
		}
	}
}
