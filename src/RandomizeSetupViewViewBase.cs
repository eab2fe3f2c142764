using UnityEngine;
using UnityEngine.UI;

// View class for 'RandomizeSetup'.
public class RandomizeSetupViewViewBase : RandomizeSetupViewBase
{
    // Enables or disables binding for the 'Process' command.
    [UFToggleGroup("Process")]
    [HideInInspector]
    public bool _BindProcess = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Process is the only command this view binds on the RandomizeSetup view model.
        return RequestViewModel(GameManager.Container.Resolve<RandomizeSetupController>());
    }

    /// <summary>
    /// Handle the <see cref="RandomizeSetup.Process"/> command.
    /// </summary>
    public virtual void ProcessExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        if(_BindProcess)
        {
            // ProcessExecuted receives no arguments and is empty here, so a subclass decides what
            // follows.
            ViewBindings.BindCommandExecuted(this, RandomizeSetup.Process, ProcessExecuted);
        }
    }
}
