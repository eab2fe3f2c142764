/// <summary>
/// Carries one staff move request and wires its two commands, DoMove and DoExtraMove, to the
/// MoveController methods of the same names, which check the staff and the district before moving.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class MoveViewModel : StaffActionViewModel
{
    
    #region Constructors
    
    public MoveViewModel(MoveController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSender<MoveViewModel> DoMove { get; set; }

    public virtual CommandWithSender<MoveViewModel> DoExtraMove { get; set; }
    #endregion
    
    #region Bind and Initialize methods

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // A controller of any other type fails this cast with an InvalidCastException.
        var move = (MoveController)controller;
        this.DoMove = new CommandWithSender<MoveViewModel>(this, move.DoMove);
        this.DoExtraMove = new CommandWithSender<MoveViewModel>(this, move.DoExtraMove);
    }
    #endregion
}
