using UnityEngine;
using UnityEngine.UI;

// View class for 'CandidatesManager'.
public class CandidateSetupViewViewBase : CandidatesManagerViewBase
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
        // This view uses the same controller type and command as the splash, selection and HUD
        // avatar views.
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
            // InitializeCandidatesExecuted runs after the command executes, and it is also
            // triggered when other views issue that command.
            ViewBindings.BindCommandExecuted(this, CandidatesManager.InitializeCandidates, InitializeCandidatesExecuted);
        }
    }
}
