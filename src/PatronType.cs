/// <summary>
/// Funds, Influence and Popularity. PatronController sends favour notifications only for Influence
/// and Popularity patrons.
/// </summary>
public enum PatronType
{
	Funds,
	Influence,
	Popularity
}
