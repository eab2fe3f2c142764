using UnityEngine;

/// <summary>
/// Auto generated view bindings for the AiCampaignView View.
/// Bind to viewmodel <see cref="CampaignController"/>.<see cref="Campaign"/>
/// </summary>
public class AiCampaignViewViewBase : CampaignViewBase
{
	/// <summary>
    /// Bind to this field to receive notification when command DoCampaign is executed.
    ///
    /// Editor category: DoCampaign
    /// </summary>
    [HideInInspector]
    [UFToggleGroup("DoCampaign")]
    public bool _BindDoCampaign = true;
    
    /// <summary>
    /// requests a view model from the campaign controller
    /// </summary>
    public override ViewModel CreateModel()
    {
        // CampaignController must be registered in GameManager.Container.
        return RequestViewModel(GameManager.Container.Resolve<CampaignController>());
    }

    /// <summary>
    /// When overriding this method you must first call the base method!
    /// </summary>
    public virtual void DoCampaignExecuted()
	{
	}
	
	/// <summary>
	/// This is called to bind the view view model
	/// </summary>
	public override void Bind()
	{
		base.Bind();
		// Only the DoCampaign command is hooked. Any campaign values have to be read from the view
		// model.
		if (_BindDoCampaign)
		{
			this.BindCommandExecuted(Campaign.DoCampaign, DoCampaignExecuted );
		}
	}
}
