public enum StaffType
{
	NONE,
	Activist,
	Agent,
	Courier,
	Lawyer,
	Politico,
	Preacher,
	Reporter,
	Security,
	Thug
}

public static class StaffTypes
{
	// The candidate takes part as its own staff member.
	public static readonly StaffType CANDIDATE = StaffType.Politico;
}
