/// <summary>
/// Staff action model that adds one command, DoDon, wired to the controller's handler.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class DonViewModel : StaffActionViewModel
{
    
    #region Constructors
    
    public DonViewModel(DonController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Commands
    
    /// <summary>
    /// Null until WireCommands runs.
    /// </summary>
    public virtual CommandWithSender<DonViewModel> DoDon { get; set; }
    #endregion
    
    #region Bind and Initialize methods

    protected override void WireCommands(Controller controller)
    {
        // The base wiring runs first, so inherited staff action commands are bound as well.
        base.WireCommands(controller);
        var don = (DonController)controller;
        this.DoDon = new CommandWithSender<DonViewModel>(this, don.DoDon);
    }
    #endregion
}
