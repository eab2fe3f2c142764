/*
 * Sends end-of-campaign statistics for the first candidate to a stats server as a form post.
 * EXECUTE_FINAL_SETUP gives each campaign a new GUID as its id. ELECTION_COUNT_DONE then starts a
 * coroutine that builds a WWWForm from the model center, the candidate's staff history and the
 * game tracker's action counts, and posts it. Subscriptions are made in Start and removed in
 * OnDestroy, and the response is not read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game;
using Common;
using Common.Signal;
using System;

public class DataTrackerView : DataTrackerViewViewBase
{
    /// <summary>
    /// Static, so one collector serves every instance.
    /// </summary>
    static TrackedActionsCollector collector = new TrackedActionsCollector();

    [SerializeField]
    private GameTrackerViewBase gameTrackerView;
    private DifficultyData[] difficultyTypes;
    /// <summary>
    /// Serialized, so a value set in the inspector replaces this default.
    /// </summary>
    [SerializeField]
    private string loginURL = "http://stats.example/server/collect.php";

    public override void Start()
    {
        base.Start();
        GameSignals.ELECTION_COUNT_DONE.AddListener(OnElectionCountDone);
        GameSignals.EXECUTE_FINAL_SETUP.AddListener(FinalSetupExecuted);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GameSignals.ELECTION_COUNT_DONE.RemoveListener(OnElectionCountDone);
        GameSignals.EXECUTE_FINAL_SETUP.RemoveListener(FinalSetupExecuted);
    }

    private void OnElectionCountDone(ISignalParameters parameters)
    {
        int candidate1Votes = (int)parameters.GetParameter("Candidate1Votes");
        int candidate2Votes = (int)parameters.GetParameter("Candidate2Votes");
        string winner = GetWinner(candidate1Votes, candidate2Votes);

        // The first candidate's vote total is passed on and sent as the reputation field.
        StartCoroutine(Handle(candidate1Votes, winner));
    }

    /// <summary>
    /// Compares the first argument with the second. Example: 120 against 95 gives "Win", 95 against
    /// 120 gives "Lose", and equal counts give "Tie".
    /// </summary>
    private string GetWinner(int candidateVotes, int opponentVotes)
    {
        if (candidateVotes > opponentVotes) { return "Win"; }
        if (candidateVotes < opponentVotes) { return "Lose"; }
        return "Tie";
    }

    private void FinalSetupExecuted(ISignalParameters parameters)
    {
        // Runs at final setup so each campaign reported later carries its own id.
        ModelCenter.CampaignId = Guid.NewGuid().ToString();
    }

    private void HandleAttribute(WWWForm form, string key, string value)
    {
        // Null strings are logged and sent as empty fields, so every key is still present in the
        // form.
        if(value == null)
        {
            Debug.Log("Cannot find value in key: " + key);
            value = string.Empty;
        }
        form.AddField(key, value);
    }

    private void HandleAttribute(WWWForm form, string key, int value)
    {
        form.AddField(key, value);
    }

    private int GetActionCount(string action, string candidateId)
    {
        // Collect runs again on every call, so each of the fifteen action lookups below rebuilds
        // the counts.
        ActionCountEntry[] entries = collector.Collect(gameTrackerView.GameTracker, candidateId);
        for(int i=0 ; i < entries.Length; ++i)
        {
            if(action.Equals(entries[i].Action))
            {
                return entries[i].Count;
            }
        }
        // An action the candidate never took is reported as 0.
        return 0;
    }

    private int GetStaffCount(CandidateViewModel candidate, StaffType type)
    {
        int count = 0;
        // Counts every history entry of the given type, so repeated entries of one type each add
        // one.
        for(int i=0 ; i < candidate.StaffHistory.Count ; ++i)
        {
            if(candidate.StaffHistory[i].Type == type)
            {
                ++count;
            }
        }
        return count;
    }

    private IEnumerator Handle(int totalReputation, string winner)
    {
        ModelCenterViewModel modelCenter = ModelCenter;
        // Only Candidate1 is reported, whichever side won.
        CandidateViewModel candidate = modelCenter.CandidatesManager.Candidate1;

        WWWForm form = new WWWForm();
        HandleAttribute(form, "id", modelCenter.CampaignId);
        HandleAttribute(form, "country", "Pilipinas");
        HandleAttribute(form, "name", candidate.Name);
        HandleAttribute(form, "difficulty", modelCenter.Difficulty);
        HandleAttribute(form, "candidate_type", candidate.CharacterAvatar);
        // Bonuses and Issues are read at indexes 0 and 1, so the candidate needs at least two of
        // each.
        HandleAttribute(form, "trait", candidate.Bonuses[0].DisplayTextId);
        HandleAttribute(form, "flaw", candidate.Bonuses[1].DisplayTextId);
        HandleAttribute(form, "island", modelCenter.DistrictsManager.SelectedDistrictSet);
        HandleAttribute(form, "hq", candidate.StartingDistrict);
        HandleAttribute(form, "platform1", candidate.Issues[0].Name);
        HandleAttribute(form, "platform2", candidate.Issues[1].Name);
        HandleAttribute(form, "reputation", totalReputation);
        HandleAttribute(form, "funds_raised", candidate.RaiseFundsAmount);
        HandleAttribute(form, "expenditure", candidate.Expenditures);
        HandleAttribute(form, "win", winner);
        HandleAttribute(form, "corruption_points", candidate.CorruptionPoints);
        HandleAttribute(form, "staff_agent", GetStaffCount(candidate, StaffType.Agent));
        HandleAttribute(form, "staff_courier", GetStaffCount(candidate, StaffType.Courier));
        HandleAttribute(form, "staff_security", GetStaffCount(candidate, StaffType.Security));
        HandleAttribute(form, "staff_thug", GetStaffCount(candidate, StaffType.Thug));
        HandleAttribute(form, "staff_lawyer", GetStaffCount(candidate, StaffType.Lawyer));
        HandleAttribute(form, "staff_reporter", GetStaffCount(candidate, StaffType.Reporter));
        HandleAttribute(form, "staff_activist", GetStaffCount(candidate, StaffType.Activist));
        HandleAttribute(form, "staff_preacher", GetStaffCount(candidate, StaffType.Preacher));

        HandleAttribute(form, "action_rally", GetActionCount("Rally", candidate.Identifier));
        HandleAttribute(form, "action_campaign", GetActionCount("Campaign", candidate.Identifier));
        HandleAttribute(form, "action_gift", GetActionCount("Gift", candidate.Identifier));
        HandleAttribute(form, "action_raise_funds", GetActionCount("RaiseFunds", candidate.Identifier));
        HandleAttribute(form, "action_bribe", GetActionCount("Bribe", candidate.Identifier));
        HandleAttribute(form, "action_blockade", GetActionCount("Blockade", candidate.Identifier));
        HandleAttribute(form, "action_report", GetActionCount("Report", candidate.Identifier));
        HandleAttribute(form, "action_fabricate", GetActionCount("Fabricate", candidate.Identifier));
        HandleAttribute(form, "action_threaten", GetActionCount("Threaten", candidate.Identifier));
        HandleAttribute(form, "action_settle", GetActionCount("Settle", candidate.Identifier));
        HandleAttribute(form, "action_expel", GetActionCount("Expel", candidate.Identifier));
        HandleAttribute(form, "action_investigate", GetActionCount("Investigate", candidate.Identifier));
        HandleAttribute(form, "action_hop", GetActionCount("Hop", candidate.Identifier));
        HandleAttribute(form, "action_people_power", GetActionCount("PeoplePower", candidate.Identifier));
        HandleAttribute(form, "action_inspire", GetActionCount("Inspire", candidate.Identifier));

        // WWW with a form sends a POST; the coroutine resumes when the request completes, and the
        // using block disposes it afterwards.
        using (WWW www = new WWW(loginURL, form))
        {
            yield return www;
        }
    }    
}
