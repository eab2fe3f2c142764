/// <summary>
/// Plain data holder with one public integer property and one public string property.
/// </summary>
public class PersistenceData
{
	public int integer { get; set; }
	public string text { get; set; }
}
