// Candidate 1's issue at Index becomes the concern Name.
public class ChangeIssueData
{
    public int Index { get; set; }

    public string Name { get; set; }
}
