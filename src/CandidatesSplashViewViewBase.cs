using UnityEngine;
using UnityEngine.UI;

// View class for 'CandidatesManager'.
public class CandidatesSplashViewViewBase : CandidatesManagerViewBase
{
    // Enables or disables binding for the 'InitializeCandidates' command.
    [UFToggleGroup("InitializeCandidates")]
    [HideInInspector]
    public bool _BindInitializeCandidates = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Four views in this set resolve CandidatesManagerController and bind the same
        // InitializeCandidates command.
        return RequestViewModel(GameManager.Container.Resolve<CandidatesManagerController>());
    }

    /// <summary>
    /// Handle the <see cref="CandidatesManager.InitializeCandidates"/> command.
    /// </summary>
    public virtual void InitializeCandidatesExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        if(_BindInitializeCandidates)
        {
            // Every view bound to InitializeCandidates has its own hook, so one execution can
            // reach several screens.
            ViewBindings.BindCommandExecuted(this, CandidatesManager.InitializeCandidates, InitializeCandidatesExecuted);
        }
    }
}
