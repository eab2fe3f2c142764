/*
 * Extends StaffActionViewBase for a FabricateViewModel, adding one hidden budget value and
 * forwarders for SetBudget and DoFabricate.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class FabricateViewBase : StaffActionViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _Budget;

    public override Type ViewModelType
    {
        get { return typeof(FabricateViewModel); }
    }

    public FabricateViewModel Fabricate
    {
        get { return (FabricateViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<FabricateController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // Runs StaffActionViewBase's initialization on the same model before Budget is set, so
        // whatever the base seeds still happens when this override replaces it.
        base.InitializeViewModel(viewModel);
        FabricateViewModel model = (FabricateViewModel)viewModel;
        model.Budget = _Budget;
    }

    public virtual void ExecuteSetBudget(int arg)
    {
        ExecuteCommand(Fabricate.SetBudget, arg);
    }

    public virtual void ExecuteDoFabricate()
    {
        ExecuteCommand(Fabricate.DoFabricate);
    }

}
