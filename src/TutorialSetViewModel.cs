/// <summary>
/// Holds one tutorial set's Id and OpenCount as bound properties, with no commands;
/// TutorialManagerViewModel.Find matches sets by this Id.
/// </summary>
[DiagramInfoAttribute("PartyAnimals")]
public class TutorialSetViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _IdProperty;

    public P<int> _OpenCountProperty;
    #endregion
    
    #region Constructors
    
    public TutorialSetViewModel(TutorialSetControllerBase controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string Id
    {
        get { return this._IdProperty.Value; }
        set { this._IdProperty.Value = value; }
    }
    
    public virtual int OpenCount
    {
        get { return this._OpenCountProperty.Value; }
        set { this._OpenCountProperty.Value = value; }
    }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        // The accessors read these fields, so they throw NullReferenceException if used before
        // Bind.
        this._IdProperty = new P<string>(this, "Id");
        this._OpenCountProperty = new P<int>(this, "OpenCount");
    }
    #endregion
}
