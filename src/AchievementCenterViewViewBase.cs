/*
 * Achievement center view that requests its model from the resolved AchievementCenterController;
 * Bind adds nothing beyond the base bindings.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementCenterViewViewBase : AchievementCenterViewBase
{
	public AchievementCenterViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<AchievementCenterController>());
	}
	
	public override void Bind() {
		base.Bind();
	}
}
