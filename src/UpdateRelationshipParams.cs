// A change of one candidate's relationship with a patron.
public class UpdateRelationshipParams
{
    public UpdateRelationshipParams(string candidateId, int change)
    {
        CandidateId = candidateId;
        Change = change;
    }

    public string CandidateId { get; private set; }

    public int Change { get; private set; }
}
