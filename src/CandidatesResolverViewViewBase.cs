using UnityEngine;

/// <summary>
/// Auto generated view bindings for the CandidatesResolverView View.
/// Bind to viewmodel <see cref="CandidatesManagerController"/>.<see cref="CandidatesManager"/>
/// </summary>
public class CandidatesResolverViewViewBase : CandidatesManagerViewBase
{ 
    /// <summary>
    /// requests a view model from the candidates manager controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // CandidatesManagerController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
    }
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		// This adds no bindings of its own, so only the base class's wiring applies to this view.
		base.Bind();
	}
}
