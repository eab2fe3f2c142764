[DiagramInfoAttribute("PartyAnimals")]
public class BribeViewModel : ViewModel
{
}
