[DiagramInfoAttribute("PartyAnimals")]
public class CampaignManagerViewModel : ViewModel
{
}
