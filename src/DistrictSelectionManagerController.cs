/// <summary>
/// Keeps the selection to one flagged district: SelectDistrict clears the previous district's
/// Selected flag before flagging and storing the new one, and ClearSelectedDistrict clears the flag
/// and stores null, each tolerating an empty selection. Selecting the already selected district
/// clears then resets its flag, leaving it selected. ShowDistrictInfo changes no state; views act
/// on its execution.
/// </summary>
public class DistrictSelectionManagerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new DistrictSelectionManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SelectDistrict(DistrictSelectionManagerViewModel districtSelectionManager, DistrictViewModel arg)
    {
        if (districtSelectionManager.SelectedDistrict != null)
        {
            districtSelectionManager.SelectedDistrict.Selected = false;
        }
        arg.Selected = true;
        districtSelectionManager.SelectedDistrict = arg;
    }

    public virtual void ClearSelectedDistrict(DistrictSelectionManagerViewModel districtSelectionManager)
    {
        if (districtSelectionManager.SelectedDistrict != null)
        {
            districtSelectionManager.SelectedDistrict.Selected = false;
        }
        districtSelectionManager.SelectedDistrict = null;
    }

    public virtual void ShowDistrictInfo(DistrictSelectionManagerViewModel districtSelectionManager)
    {
    }
    #endregion
}
