using UnityEngine;
using UnityEngine.UI;

// View class for 'UseCommandPoints'.
public class UseCommandPointsViewViewBase : UseCommandPointsViewBase
{
    // Enables or disables binding for the 'DoUseCommandPoints' command.
    [UFToggleGroup("DoUseCommandPoints")]
    [HideInInspector]
    public bool _BindDoUseCommandPoints = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // The controller comes from the shared GameManager container, and RequestViewModel turns
        // it into the view model that every binding in Bind listens to.
        return RequestViewModel(GameManager.Container.Resolve<UseCommandPointsController>());
    }

    /// <summary>
    /// Handle the <see cref="UseCommandPoints.DoUseCommandPoints"/> command.
    /// </summary>
    public virtual void DoUseCommandPointsExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        // The flag is read only at bind time, so changing it after Bind has run leaves the
        // existing binding as it is.
        if(_BindDoUseCommandPoints)
        {
            ViewBindings.BindCommandExecuted(this, UseCommandPoints.DoUseCommandPoints, DoUseCommandPointsExecuted);
        }
    }
}
