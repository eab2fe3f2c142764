/*
 * Abstract view base for a ScandalViewModel. Six hidden fields seed the model obtained through the
 * resolved ScandalController. Four parameterless forwarders call the model's commit, processing
 * and reset commands. Each forwarder reads Scandal, so each needs a bound model.
 */
using System;

[DiagramInfo("PartyAnimals")]
public abstract class ScandalViewBase : ViewBase
{
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _CandidateId;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _TokenCount;
    /// <summary>
    /// A free-form string, not an enum, so any text set here is passed to the model unchecked.
    /// </summary>
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public string _State;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _Index;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public int _UncheckedCount;
    [UFGroup("View Model Properties"), UnityEngine.HideInInspector]
    public bool _SetupFinalized;

    public override Type ViewModelType
    {
        get { return typeof(ScandalViewModel); }
    }

    public ScandalViewModel Scandal
    {
        get { return (ScandalViewModel)ViewModelObject; }
        set { ViewModelObject = value; }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ScandalController>());
    }

    protected override void InitializeViewModel(ViewModel viewModel)
    {
        ScandalViewModel model = (ScandalViewModel)viewModel;
        model.CandidateId = _CandidateId;
        model.TokenCount = _TokenCount;
        model.State = _State;
        model.Index = _Index;
        // Counts and index are copied as they are. No check ties _Index or _UncheckedCount to
        // _TokenCount.
        model.UncheckedCount = _UncheckedCount;
        model.SetupFinalized = _SetupFinalized;
    }

    /// <summary>
    /// There are two commit forwarders, with and without the chance variant. Both pass nothing, so
    /// how they differ is decided entirely by the model's commands.
    /// </summary>
    public virtual void ExecuteCommitScandalWithChance()
    {
        ExecuteCommand(Scandal.CommitScandalWithChance);
    }

    public virtual void ExecuteCommitScandal()
    {
        ExecuteCommand(Scandal.CommitScandal);
    }

    public virtual void ExecuteProcessUnchecked()
    {
        ExecuteCommand(Scandal.ProcessUnchecked);
    }

    public virtual void ExecuteReset()
    {
        ExecuteCommand(Scandal.Reset);
    }

}
