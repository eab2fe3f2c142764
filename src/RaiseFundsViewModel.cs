[DiagramInfoAttribute("PartyAnimals")]
public class RaiseFundsViewModel : StaffActionViewModel
{
}
