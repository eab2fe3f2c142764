public class ChangeIssueData
{
}
