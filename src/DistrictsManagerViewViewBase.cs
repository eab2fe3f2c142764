using UnityEngine;
using UnityEngine.UI;

// View class for 'DistrictsManager'.
public class DistrictsManagerViewViewBase : DistrictsManagerViewBase
{
    // Enables or disables binding for the 'Districts' collection.
    [UFToggleGroup("Districts")]
    [HideInInspector]
    public bool _BindDistricts = true;

    // Enables or disables binding for the 'CurrentMapDistricts' collection.
    [UFToggleGroup("CurrentMapDistricts")]
    [HideInInspector]
    public bool _BindCurrentMapDistricts = true;

    /// <summary>
    /// Method for creating the view model.
    /// </summary>
    public override ViewModel CreateModel()
    {
        // Both collections below hold DistrictViewModel items from the DistrictsManager view
        // model.
        return RequestViewModel(GameManager.Container.Resolve<DistrictsManagerController>());
    }

    /// <summary>
    /// Called when an item has been added to the 'Districts' collection.
    /// </summary>
    public virtual void DistrictsAdded(DistrictViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'Districts' collection.
    /// </summary>
    public virtual void DistrictsRemoved(DistrictViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been added to the 'CurrentMapDistricts' collection.
    /// </summary>
    public virtual void CurrentMapDistrictsAdded(DistrictViewModel item)
    {
    }

    /// <summary>
    /// Called when an item has been removed from the 'CurrentMapDistricts' collection.
    /// </summary>
    public virtual void CurrentMapDistrictsRemoved(DistrictViewModel item)
    {
    }

    /// <summary>
    /// Creates bindings to the view model.
    /// </summary>
    public override void Bind()
    {
        base.Bind();
        if(_BindDistricts)
        {
            // Districts and CurrentMapDistricts share an item type, so one district can arrive
            // through both hooks. Overrides must not assume an item appears only once.
            ViewBindings.BindCollection(this, DistrictsManager._DistrictsProperty, DistrictsAdded, DistrictsRemoved);
        }
        if(_BindCurrentMapDistricts)
        {
            // With this flag off, changes to the current map's districts never reach
            // CurrentMapDistrictsAdded or CurrentMapDistrictsRemoved.
            ViewBindings.BindCollection(this, DistrictsManager._CurrentMapDistrictsProperty, CurrentMapDistrictsAdded, CurrentMapDistrictsRemoved);
        }
    }
}
