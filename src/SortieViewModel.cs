[DiagramInfoAttribute("PartyAnimals")]
public class SortieViewModel : ViewModel
{
}
