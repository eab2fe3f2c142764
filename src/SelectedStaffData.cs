// A staff slot of the player's and the type chosen for it.
public class SelectedStaffData
{
    public int Index { get; set; }

    public StaffType Type { get; set; }
}
