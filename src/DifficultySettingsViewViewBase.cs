/*
 * Difficulty settings view on the model requested from ModelCenterController; Bind passes changes
 * of the string properties _OpponentTypeProperty and _DifficultyProperty to OpponentTypeChanged
 * and DifficultyChanged, each behind its own toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultySettingsViewViewBase : ModelCenterViewBase
{

	/// <summary>
	/// Each toggle's UFRequireInstanceMethod names the handler its binding calls; the handlers here
	/// are empty until a subclass overrides them.
	/// </summary>
	[UFToggleGroup("OpponentType")]
	[UFRequireInstanceMethod("OpponentTypeChanged")]
	[HideInInspector]
	public bool _BindOpponentType = true;
	[UFToggleGroup("Difficulty")]
	[UFRequireInstanceMethod("DifficultyChanged")]
	[HideInInspector]
	public bool _BindDifficulty = true;
	
	public DifficultySettingsViewViewBase() {}


	public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ModelCenterController>());
	}
	
	public virtual void OpponentTypeChanged(string value){}
	
	public virtual void DifficultyChanged(string value){}
	
	public override void Bind() {
		base.Bind();
		if(_BindOpponentType) {ViewBindings.BindProperty(this, ModelCenter._OpponentTypeProperty, OpponentTypeChanged);}
		if(_BindDifficulty) {ViewBindings.BindProperty(this, ModelCenter._DifficultyProperty, DifficultyChanged);}
	}
}
