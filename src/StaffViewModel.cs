[DiagramInfoAttribute("PartyAnimals")]
public class StaffViewModel : ViewModel
{
}
