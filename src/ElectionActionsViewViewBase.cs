/*
 * Election actions view on the model requested from CampaignManagerController; Bind passes each
 * change of the int _DayCountProperty to DayCountChanged, empty unless overridden.
 */
using UnityEngine;
using UnityEngine.UI;

public class ElectionActionsViewViewBase : CampaignManagerViewBase
{

	/// <summary>
	/// Setting this false skips the DayCount binding.
	/// </summary>
	[UFToggleGroup("DayCount")]
	[UFRequireInstanceMethod("DayCountChanged")]
	[HideInInspector]
	public bool _BindDayCount = true;
	
	public ElectionActionsViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<CampaignManagerController>());
	}
	
	public virtual void DayCountChanged(int value){}
	
	public override void Bind() {
		base.Bind();
		if(_BindDayCount) {ViewBindings.BindProperty(this, CampaignManager._DayCountProperty, DayCountChanged);}
	}
}
