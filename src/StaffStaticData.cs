public class StaffStaticData
{
    public StaffType Type { get; set; }

    public int Salary { get; set; }

    public int CommandPrice { get; set; }

    public int MoveCount { get; set; }

    public int ActionCount { get; set; }

    public string AbilityDescription { get; set; }

    // The token pictures of the type, one a variant.
    public string[] Avatars { get; set; }
}
