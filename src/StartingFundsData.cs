/// <summary>
/// Carries a single settable integer amount of starting funds.
/// </summary>
public class StartingFundsData
{
    public int FundsAmount { get; set; }
}
