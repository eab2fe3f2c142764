public class UpdateRelationshipParams
{
}
