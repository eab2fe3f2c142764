[DiagramInfoAttribute("PartyAnimals")]
public class CandidateBonusViewModel : ViewModel
{
}
