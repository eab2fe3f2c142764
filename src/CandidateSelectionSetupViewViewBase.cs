using UnityEngine;
using UnityEngine.UI;

// View class for 'CandidatesManager'.
public class CandidateSelectionSetupViewViewBase : CandidatesManagerViewBase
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
        // This view shares CandidatesManagerController and the InitializeCandidates command with
        // three other views.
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
            // The hook is empty here, so selecting the setup screen has no effect on
            // InitializeCandidates until a subclass overrides it.
            ViewBindings.BindCommandExecuted(this, CandidatesManager.InitializeCandidates, InitializeCandidatesExecuted);
        }
    }
}
