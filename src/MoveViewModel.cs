[DiagramInfoAttribute("PartyAnimals")]
public class MoveViewModel : StaffActionViewModel
{
}
