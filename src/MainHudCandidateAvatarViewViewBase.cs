using UnityEngine;
using UnityEngine.UI;

// View class for 'CandidatesManager'.
public class MainHudCandidateAvatarViewViewBase : CandidatesManagerViewBase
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
        // This HUD avatar view binds the same InitializeCandidates command as the campaign setup
        // views.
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
            // InitializeCandidatesExecuted is empty here, so the avatar refreshes on that command
            // only if a subclass overrides the hook.
            ViewBindings.BindCommandExecuted(this, CandidatesManager.InitializeCandidates, InitializeCandidatesExecuted);
        }
    }
}
