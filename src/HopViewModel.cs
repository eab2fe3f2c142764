/// <summary>
/// Model of a hop action: on top of the staff action model it adds only a DoHop command, which
/// WireCommands binds to HopController.DoHop.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class HopViewModel : StaffActionViewModel
{
    
    #region Constructors
    
    public HopViewModel(HopController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<HopViewModel> DoHop { get; set; }
    #endregion
    
    #region Bind and Initialize methods

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // Throws InvalidCastException if wired with any controller other than a HopController.
        var hop = (HopController)controller;
        this.DoHop = new CommandWithSender<HopViewModel>(this, hop.DoHop);
    }
    #endregion
}
