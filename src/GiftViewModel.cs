[DiagramInfoAttribute("PartyAnimals")]
public class GiftViewModel : StaffActionViewModel
{
}
