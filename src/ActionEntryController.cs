/// <summary>
/// Leaves action entry initialization empty, adding nothing to the generated base.
/// </summary>
public class ActionEntryController : ActionEntryControllerBase
{

	#region Methods
	
	public override void InitializeActionEntry(ActionEntryViewModel actionEntry)
	{
	}
	
	#endregion
}
