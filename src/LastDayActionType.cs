// What a candidate does in a district on the last day.
public enum LastDayActionType
{
	None
}
