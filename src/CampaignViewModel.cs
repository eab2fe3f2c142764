[DiagramInfoAttribute("PartyAnimals")]
public class CampaignViewModel : ViewModel
{
}
