public class StaffActionsManagerController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new StaffActionsManagerViewModel(this, false);
    }

    public override void Initialize(ViewModel viewModel)
    {
    }

    // Every staff member can move, rally, campaign, gift, raise funds and bribe; each type adds its own action, and the candidate's own staff member adds the candidate's.
    public static string[] ResolveActions(StaffViewModel staff)
    {
        string special = staff.Type == StaffType.Politico ? staff.ParentCandidate.UniqueAction : SPECIAL_ACTIONS[(int)staff.Type];
        return new string[] { "Move", "Rally", "Campaign", "Gift", "RaiseFunds", "Bribe", special };
    }

    public virtual void SetStaff(StaffActionsManagerViewModel staffActionsManager, StaffViewModel staff)
    {
        staffActionsManager.Staff = staff;
        foreach (StaffActionViewModel action in new StaffActionViewModel[] { staffActionsManager.Move, staffActionsManager.Gift, staffActionsManager.RaiseFunds })
        {
            if (action != null)
            {
                ExecuteCommand(action.SetStaff, staff);
            }
        }
        if (staffActionsManager.Rally != null)
        {
            ExecuteCommand(staffActionsManager.Rally.SetStaff, staff);
        }
        if (staffActionsManager.Campaign != null)
        {
            ExecuteCommand(staffActionsManager.Campaign.SetStaff, staff);
        }
        if (staffActionsManager.Bribe != null)
        {
            ExecuteCommand(staffActionsManager.Bribe.SetStaff, staff);
        }
    }
    #endregion

    #region Constants

    // By staff type, in the order of StaffType.
    private static readonly string[] SPECIAL_ACTIONS = { null, "PeoplePower", "Fabricate", "Hop", "Settle", null, "Inspire", "Report", "Blockade", "Threaten" };
    #endregion
}
