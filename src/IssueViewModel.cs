[DiagramInfoAttribute("PartyAnimals")]
public class IssueViewModel : ViewModel
{
}
