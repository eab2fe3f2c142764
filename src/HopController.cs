public class HopController : StaffActionController
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new HopViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    // A hop is a move to a neighbour that uses up the staff member's action.
    public virtual void DoHop(HopViewModel hop)
    {
        if (hop.Staff.CanExecuteActions() && MoveController.CanEnter(hop.Staff, hop.District))
        {
            ExecuteCommand(hop.Staff.ChangeDistrictUsingAction, hop.District.Identifier);
        }
    }
    #endregion
}
