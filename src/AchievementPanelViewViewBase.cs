/*
 * Achievement panel view on the model requested from AchievementCenterController; during Bind it
 * hooks PrepareAchievementsExecuted to the PrepareAchievements command.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementPanelViewViewBase : AchievementCenterViewBase
{

	/// <summary>
	/// When false, Bind skips that hook, so PrepareAchievementsExecuted is never called through it.
	/// </summary>
	[UFToggleGroup("PrepareAchievements")]
	[HideInInspector]
	public bool _BindPrepareAchievements = true;
	
	public AchievementPanelViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<AchievementCenterController>());
	}
	
	public virtual void PrepareAchievementsExecuted(){}
	
	
	public override void Bind() {
		base.Bind();
		if(_BindPrepareAchievements) {ViewBindings.BindCommandExecuted(this, AchievementCenter.PrepareAchievements, PrepareAchievementsExecuted );}
	}
}
