/// <summary>
/// Moves a staff member between districts in three ways: spending a move, spending an action
/// through the candidates manager, or spending nothing. It also copies a type's static data onto
/// the staff member.
/// </summary>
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
        // Nothing stops the count from going below zero; StaffViewModel.CanMove reports false once
        // it reaches zero.
        staff.moveCount = staff.moveCount - 1;
        staff.CurrentDistrict = arg;
    }

    // The type's pay, price and counts; index picks the type's token picture.
    public static void SetStaffData(StaffViewModel staff, StaffStaticData data, int index)
    {
        staff.Type = data.Type;
        staff.Salary = data.Salary;
        staff.CommandPrice = data.CommandPrice;
        staff.maxMoveCount = data.MoveCount;
        staff.maxActionCount = data.ActionCount;
        staff.AbilityDescription = data.AbilityDescription;
        // The index wraps, so with three avatars an index of 4 picks avatar 1; an empty Avatars
        // array makes the modulo throw DivideByZeroException.
        staff.Avatar = data.Avatars[index % data.Avatars.Length];
    }

    public virtual void MoveInstantly(StaffViewModel staff, string arg)
    {
        staff.CurrentDistrict = arg;
    }

    public virtual void ChangeDistrictUsingAction(StaffViewModel staff, string arg)
    {
        ExecuteCommand(staff.ParentCandidate.ParentCandidatesManager.ConsumeAction, staff);
        staff.CurrentDistrict = arg;
    }
    #endregion
}
