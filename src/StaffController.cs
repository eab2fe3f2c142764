public class StaffController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new StaffViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void ChangeDistrict(StaffViewModel staff, string arg)
    {
    }

    public virtual void MoveInstantly(StaffViewModel staff, string arg)
    {
        staff.CurrentDistrict = arg;
    }

    public virtual void ChangeDistrictUsingAction(StaffViewModel staff, string arg)
    {
    }
    #endregion
}
