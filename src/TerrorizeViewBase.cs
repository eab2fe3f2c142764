/*
 * Extends StaffActionViewBase for a TerrorizeViewModel, adding a budget, a target staff link and a
 * turn count. Each of the three has its own setter forwarder, and DoTerrorize carries out the
 * action.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class TerrorizeViewBase : StaffActionViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _Budget;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public ViewBase _TargetStaff;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _NumberOfTurns;

    public override Type ViewModelType
    {
        get { return typeof(TerrorizeViewModel); }
    }

    public TerrorizeViewModel Terrorize
    {
        get { return (TerrorizeViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<TerrorizeController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // The base call seeds the inherited part of the model before the three values below.
        base.InitializeViewModel(viewModel);
        TerrorizeViewModel model = (TerrorizeViewModel)viewModel;
        model.Budget = _Budget;
        // Resolved through the referenced view's current model. An unassigned field and a view not
        // bound to a StaffViewModel both give null.
        model.TargetStaff = _TargetStaff == null ? null : _TargetStaff.ViewModelObject as StaffViewModel;
        model.NumberOfTurns = _NumberOfTurns;
    }

    public virtual void ExecuteSetBudget(int arg)
    {
        ExecuteCommand(Terrorize.SetBudget, arg);
    }

    /// <summary>
    /// Unlike the _TargetStaff field, this takes the StaffViewModel directly, so the target can
    /// change at run time without a view.
    /// </summary>
    public virtual void ExecuteSetTargetStaff(StaffViewModel staff)
    {
        ExecuteCommand(Terrorize.SetTargetStaff, staff);
    }

    public virtual void ExecuteSetNumberOfTurns(int arg)
    {
        ExecuteCommand(Terrorize.SetNumberOfTurns, arg);
    }

    public virtual void ExecuteDoTerrorize()
    {
        ExecuteCommand(Terrorize.DoTerrorize);
    }

}
