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
