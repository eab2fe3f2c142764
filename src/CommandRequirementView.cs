using Game;
using UnityEngine;
using UnityEngine.UI;

// Over a district while the command requirements are open: what commanding staff there costs the current candidate.
public class CommandRequirementView : CommandRequirementViewViewBase
{
    [SerializeField]
    private Text label;

    public void Show()
    {
        CandidateViewModel candidate = District.ParentDistrictsManager.ParentModelCenter.CandidatesManager.CurrentCandidate;
        label.text = string.Format("{0}: {1}", District.RawData.LocalizedDisplayName, PatronUtils.ResolveEffectText(District, PatronType.Influence, candidate.Identifier));
        gameObject.Activate();
    }

    public void Hide()
    {
        gameObject.Deactivate();
    }

    public void Recycle()
    {
        Destroy(gameObject);
    }
}
