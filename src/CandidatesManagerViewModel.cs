[DiagramInfoAttribute("PartyAnimals")]
public class CandidatesManagerViewModel : ViewModel
{
}
