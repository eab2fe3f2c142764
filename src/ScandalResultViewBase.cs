/*
 * Holds a ScandalResultViewModel with two booleans seeded from hidden fields, plus a Clear
 * forwarder to the model's command.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ScandalResultViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public bool _Scandalous;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public bool _ScandalRevealed;

    public override Type ViewModelType
    {
        get { return typeof(ScandalResultViewModel); }
    }

    public ScandalResultViewModel ScandalResult
    {
        get { return (ScandalResultViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ScandalResultController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        ScandalResultViewModel model = (ScandalResultViewModel)viewModel;
        // The two flags are copied separately, so all four true/false combinations can reach the
        // model.
        model.Scandalous = _Scandalous;
        model.ScandalRevealed = _ScandalRevealed;
    }

    /// <summary>
    /// Forwards Clear with no arguments. Any resetting of the two flags is done by the command.
    /// </summary>
    public virtual void ExecuteClear()
    {
        ExecuteCommand(ScandalResult.Clear);
    }

}
