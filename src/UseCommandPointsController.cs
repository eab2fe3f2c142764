/// <summary>
/// Stores the acting staff member on the view model through SetStaff, then DoUseCommandPoints has
/// that staff's parent candidate spend command points for them, so SetStaff must come first.
/// </summary>
public class UseCommandPointsController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new UseCommandPointsViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void SetStaff(UseCommandPointsViewModel useCommandPoints, StaffViewModel staff)
    {
        useCommandPoints.Staff = staff;
    }

    public virtual void DoUseCommandPoints(UseCommandPointsViewModel useCommandPoints)
    {
        ExecuteCommand(useCommandPoints.Staff.ParentCandidate.SpendCommandPoints, useCommandPoints.Staff);
    }
    #endregion
}
