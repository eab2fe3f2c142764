/*
 * Extends StaffActionViewBase for a RaiseFundsViewModel, adding an expected-funds value and a
 * DoRaiseFunds forwarder.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class RaiseFundsViewBase : StaffActionViewBase
{
    /// <summary>
    /// Only a seeded starting value; this class never computes or updates it.
    /// </summary>
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _ExpectedFundsRaised;

    public override Type ViewModelType
    {
        get { return typeof(RaiseFundsViewModel); }
    }

    public RaiseFundsViewModel RaiseFunds
    {
        get { return (RaiseFundsViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<RaiseFundsController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        // Base initialization runs first on the same model, so the inherited part is seeded before
        // ExpectedFundsRaised.
        base.InitializeViewModel(viewModel);
        RaiseFundsViewModel model = (RaiseFundsViewModel)viewModel;
        model.ExpectedFundsRaised = _ExpectedFundsRaised;
    }

    public virtual void ExecuteDoRaiseFunds()
    {
        ExecuteCommand(RaiseFunds.DoRaiseFunds);
    }

}
