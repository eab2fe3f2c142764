/*
 * Holds a district's patron: its name, avatar, type and one relationship per candidate. It also
 * turns a relationship value into game effects. Bind creates the properties, and WireCommands
 * binds UpdateRelationship to PatronController, which changes the values the static helpers read.
 * Each effect follows one chain: a value becomes a level from 1 to 10, and the level picks an
 * entry of the effect table. Logistics negates the entry, while funds and reputation scale it by
 * 0.1.
 */
using Game;

[DiagramInfoAttribute("PartyAnimals")]
public class PatronViewModel : ViewModel
{
    
    #region Properties
    
    public P<string> _NameProperty;

    public P<string> _AvatarIdProperty;

    public P<PatronType> _TypeProperty;

    public ModelCollection<RelationshipViewModel> _RelationshipsProperty;
    #endregion
    
    #region Constructors
    
    public PatronViewModel(PatronController controller, bool initialize = true) : 
            base(controller, initialize)
    {
    }
    #endregion
    
    #region Accessors
    
    public virtual string Name
    {
        get { return this._NameProperty.Value; }
        set { this._NameProperty.Value = value; }
    }
    
    public virtual string AvatarId
    {
        get { return this._AvatarIdProperty.Value; }
        set { this._AvatarIdProperty.Value = value; }
    }
    
    public virtual PatronType Type
    {
        get { return this._TypeProperty.Value; }
        set { this._TypeProperty.Value = value; }
    }
    
    public virtual ModelCollection<RelationshipViewModel> Relationships
    {
        get { return this._RelationshipsProperty; }
    }
    #endregion
    
    #region Commands
    
    public virtual CommandWithSenderAndArgument<PatronViewModel, UpdateRelationshipParams> UpdateRelationship { get; set; }
    #endregion
    
    #region Bind and Initialize methods
    
    public override void Bind()
    {
        base.Bind();

        this._NameProperty = new P<string>(this, "Name");
        this._AvatarIdProperty = new P<string>(this, "AvatarId");
        this._TypeProperty = new P<PatronType>(this, "Type");
        this._RelationshipsProperty = new ModelCollection<RelationshipViewModel>(this, "Relationships");
    }

    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var patron = (PatronController)controller;
        this.UpdateRelationship = new CommandWithSenderAndArgument<PatronViewModel, UpdateRelationshipParams>(this, patron.UpdateRelationship);
    }
    #endregion
    
    #region Methods
    
    /// <summary>
    /// This is a plain property, not one created by Bind. PatronController reads it for the
    /// district's reputation and patrons, so it must be set before any relationship is updated.
    /// </summary>
    public DistrictViewModel ParentDistrict { get; set; }

    // The effect of a relationship by level: the worst two levels give -2, the best two +2.
    private static readonly int[] EFFECT_PER_LEVEL = new int[] { -2, -2, -1, -1, 0, 0, 1, 1, 2, 2 };

    // Each step of effect is worth 10% on raised funds and won reputation.
    private const float EFFECT_RATE_PER_STEP = 0.1f;

    /// <summary>
    /// Enum.Parse is case-sensitive here and throws on any name other than Funds, Influence or
    /// Popularity.
    /// </summary>
    public static PatronType Convert(string type)
    {
        return (PatronType)System.Enum.Parse(typeof(PatronType), type);
    }

    public static string ResolveLocalizedName(PatronType type)
    {
        // The key is "Patrons/" followed by the enum's name, so Influence looks up
        // "Patrons/Influence".
        return LocalizationCenter.GetTranslation("Patrons/" + type);
    }

    // A patron's name is its own, as the district's data gives it.
    public string LocalizedName
    {
        get { return Name; }
    }

    /// <summary>
    /// A linear search that returns the first relationship with the candidate's id, or null when
    /// none matches.
    /// </summary>
    public RelationshipViewModel FindRelationship(string candidateId)
    {
        foreach (RelationshipViewModel relationship in Relationships)
        {
            if (relationship.CandidateId == candidateId)
            {
                return relationship;
            }
        }
        return null;
    }

    // Each 10 points of relationship make a level, from 1 to 10.
    public static int ResolveRelationshipLevel(int relationshipValue)
    {
        // The division is done in floating point, so 11 becomes 1.1 and rounds up to 2, while 10
        // stays 1. 0 gives 0, which is clamped up to 1, so every value from 0 to 10 is level 1. 95
        // is 10, and 150 becomes 15, clamped to 10.
        return UnityEngine.Mathf.Clamp((int)UnityEngine.Mathf.Ceil(relationshipValue / 10.0f), 1, 10);
    }

    // A good relationship lowers the command points it takes to command staff in the district.
    public static int ResolveLogisticsEffect(int relationshipValue)
    {
        // The level is shifted down by one to index the table. 100 is level 10, entry 2, which is
        // negated to -2. 15 is level 2, entry -2, which gives +2.
        return -EFFECT_PER_LEVEL[ResolveRelationshipLevel(relationshipValue) - 1];
    }

    public static float ResolveRaiseFundsEffect(int relationshipValue)
    {
        // 85 is level 9, entry 1, giving 0.1; 25 is level 3, entry -1, giving -0.1.
        return EFFECT_PER_LEVEL[ResolveRelationshipLevel(relationshipValue) - 1] * EFFECT_RATE_PER_STEP;
    }

    public static float ResolveReputationEffect(int relationshipValue)
    {
        // Gives the same result as ResolveRaiseFundsEffect for any value. PatronController tests
        // only its sign, which is zero for values 41 through 60.
        return EFFECT_PER_LEVEL[ResolveRelationshipLevel(relationshipValue) - 1] * EFFECT_RATE_PER_STEP;
    }
    #endregion
}
