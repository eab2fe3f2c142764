/*
 * Shows a staff member's token on the map. The token's label shows name, type, district, a
 * selection marker and terror state, and an animator plays each action. Every live token sits in a
 * static list. The first token to wake registers a query resolver that searches that list for the
 * token belonging to a given staff member.
 */
using System.Collections.Generic;

using Common.Query;
using Game;
using UnityEngine;
using UnityEngine.UI;

// A staff member's token on the map: clicking it selects the staff member.
public class StaffTokenView : StaffTokenViewViewBase
{
    private const string RESOLVE_STAFF_TOKEN_VIEW = "ResolveStaffTokenView";

    /// <summary>
    /// Shared by all tokens: each token adds itself in Awake and removes itself in OnDestroy.
    /// </summary>
    private static readonly List<StaffTokenView> tokens = new List<StaffTokenView>();

    [SerializeField]
    private Text label;

    [SerializeField]
    private Animator animator;

    private bool selected;

    public override void Awake()
    {
        base.Awake();
        Assertion.AssertNotNull(label);
        Assertion.AssertNotNull(animator);
        tokens.Add(this);
        // The resolver is registered only once; it reads the shared list when queried, so it also
        // finds tokens added later.
        if (!QuerySystem.HasResolver(RESOLVE_STAFF_TOKEN_VIEW))
        {
            QuerySystem.RegisterResolver(RESOLVE_STAFF_TOKEN_VIEW, (request, result) => {
                StaffViewModel staff = (StaffViewModel)request.GetParameter("StaffViewModel");
                // Find returns null when no token belongs to the requested staff member.
                result.Set(tokens.Find(token => token.Staff == staff));
            });
        }
        // Needs BoundedTouchRoutines on the same object; StaffSelectorView is looked up when the
        // touch is released, not here.
        GetComponent<BoundedTouchRoutines>().AddTouchReleasedInsideAction(() => GetComponent<StaffSelectorView>().ExecuteSelectStaff(Staff));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        tokens.Remove(this);
    }

    public string CurrentDistrict
    {
        get { return Staff.CurrentDistrict; }
    }

    public Vector3 WorldPosition
    {
        get { return transform.position; }
    }

    public Transform WorldTransform
    {
        get { return transform; }
    }

    // The token's animations of each kind of action.
    public void Campaign()
    {
        animator.SetTrigger("Campaign");
    }

    public void RaiseFunds()
    {
        animator.SetTrigger("RaiseFunds");
    }

    public void DoGenericAction()
    {
        animator.SetTrigger("GenericAction");
    }

    public void Report()
    {
        animator.SetTrigger("Report");
    }

    public void Terrorize()
    {
        animator.SetTrigger("Terrorize");
    }

    public void Select(bool silent)
    {
        // The silent argument does not change what this method does.
        selected = true;
        UpdateLabel();
    }

    public void Unselect()
    {
        selected = false;
        UpdateLabel();
    }

    public override void NameChanged(string value)
    {
        gameObject.name = value;
        UpdateLabel();
    }

    public override void CurrentDistrictChanged(string value)
    {
        UpdateLabel();
    }

    public override void TerrorizedChanged(bool value)
    {
        UpdateLabel();
    }

    private void UpdateLabel()
    {
        // A selected Thug named N in district D who is terrorized shows as "> N (Thug) in D,
        // scared stiff".
        label.text = string.Format("{0}{1} ({2}) in {3}{4}", selected ? "> " : "", Staff.Name, Staff.Type, Staff.CurrentDistrict, Staff.Terrorized ? ", scared stiff" : "");
    }
}
