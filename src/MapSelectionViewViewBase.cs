using UnityEngine;
using UnityEngine.UI;

// View class for 'ModelCenter'.
public class MapSelectionViewViewBase : ModelCenterViewBase
{
    // Enables or disables binding for the 'SetCandidate1StartingDistrict' command.
    [UFToggleGroup("SetCandidate1StartingDistrict")]
    [HideInInspector]
    public bool _BindSetCandidate1StartingDistrict = true;

    // Enables or disables binding for the 'SetSelectedDistrictSet' command.
    [UFToggleGroup("SetSelectedDistrictSet")]
    [HideInInspector]
    public bool _BindSetSelectedDistrictSet = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // ModelCenterController is resolved here as in the other ModelCenter-based views, but only
        // this one binds the map commands.
        return RequestViewModel(GameManager.Container.Resolve<ModelCenterController>());
    }

    /// <summary>
    /// Handle the <see cref="ModelCenter.SetCandidate1StartingDistrict"/> command.
    /// </summary>
    public virtual void SetCandidate1StartingDistrictExecuted()
    {
    }

    /// <summary>
    /// Handle the <see cref="ModelCenter.SetSelectedDistrictSet"/> command.
    /// </summary>
    public virtual void SetSelectedDistrictSetExecuted()
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        if(_BindSetCandidate1StartingDistrict)
        {
            // SetCandidate1StartingDistrictExecuted receives no arguments, so the chosen district
            // is not passed to the hook.
            ViewBindings.BindCommandExecuted(this, ModelCenter.SetCandidate1StartingDistrict, SetCandidate1StartingDistrictExecuted);
        }
        if(_BindSetSelectedDistrictSet)
        {
            // SetSelectedDistrictSet has its own flag, so the district set and the starting
            // district can be bound independently.
            ViewBindings.BindCommandExecuted(this, ModelCenter.SetSelectedDistrictSet, SetSelectedDistrictSetExecuted);
        }
    }
}
