public class MoveController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new MoveViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    public virtual void DoMove(MoveViewModel move)
    {
        if (move.Staff.CanMove() && CanEnter(move.Staff, move.District))
        {
            ExecuteCommand(move.Staff.ChangeDistrict, move.District.Identifier);
        }
    }

    // A move that uses up the staff member's action in place of its move.
    public virtual void DoExtraMove(MoveViewModel move)
    {
        if (move.Staff.CanExecuteActions() && CanEnter(move.Staff, move.District))
        {
            ExecuteCommand(move.Staff.ChangeDistrictUsingAction, move.District.Identifier);
        }
    }

    // Staff go from a district only to its neighbours, and not into one the other side blockades.
    public static bool CanEnter(StaffViewModel staff, DistrictViewModel district)
    {
        bool blockaded = district.Blocked && !district.IsBlockadedBy(staff.ParentCandidate.Identifier);
        return !blockaded && Game.CoreUtils.GetDistrictViewModel(staff.CurrentDistrict).Neighbors.Contains(district.Identifier);
    }
    #endregion
}
