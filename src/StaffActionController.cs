/// <summary>
/// Controls a staff action. It builds the action's view model with initialize set to false, leaves
/// Initialize empty, and assigns or resets the action's staff member, district and logistics.
/// </summary>
public class StaffActionController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new StaffActionViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetStaff(StaffActionViewModel staffAction, StaffViewModel staff)
    {
        staffAction.Staff = staff;
    }

    public virtual void SetDistrict(StaffActionViewModel staffAction, DistrictViewModel district)
    {
        staffAction.District = district;
    }

    public virtual void Clear(StaffActionViewModel staffAction)
    {
        // Clear leaves Staff and District null and Logistics at zero, so anything reading them
        // afterwards must handle missing values.
        staffAction.Staff = null;
        staffAction.District = null;
        staffAction.Logistics = 0;
    }
    #endregion
}
