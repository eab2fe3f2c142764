/*
 * Builds and runs the event entries. Initialize copies every entry from the EventDataCenter, and
 * Reset then gives each entry one info per candidate, so Reset must follow Initialize and come
 * after the candidates exist. Validate locks entries whose data is disabled or whose target
 * district is off the map, so it needs CurrentMapDistricts prepared. OpenRandomEvent or OpenEvent
 * chooses an entry and records it in the model's current and opened fields.
 * ProcessChoiceConditions and ExecuteChoice then work on that CurrentEvent and CurrentCandidate.
 */
using System.Linq;

using Game;

public class EventsSystemController : Controller
{

    #region Methods
    
    public override ViewModel CreateEmpty()
    {
        return new EventsSystemViewModel(this, false);
    }

    /// <summary>
    /// The base override does nothing; the typed overload below does the setup.
    /// </summary>
    public override void Initialize(ViewModel viewModel)
    {
    }

    // An entry for each event of the data, its choices in the data's order.
    public virtual void Initialize(EventsSystemViewModel eventsSystem)
    {
        eventsSystem.DataCenter = GameManager.Container.Resolve<EventDataCenter>();
        // Cleared first so running Initialize again does not duplicate entries; any per-candidate
        // infos go with the old entries.
        eventsSystem.Entries.Clear();
        foreach (EventData data in eventsSystem.DataCenter.Entries)
        {
            EventEntryViewModel entry = (EventEntryViewModel)GameManager.Container.Resolve<EventEntryController>().Create();
            entry.EventId = data.EventId;
            entry.Text = data.Text;
            entry.Repeating = data.Repeating;
            entry.Weight = data.Weight;
            entry.Locked = !data.Enabled;
            for (int i = 0; i < data.ChoiceCount; ++i)
            {
                EventChoiceViewModel choice = (EventChoiceViewModel)GameManager.Container.Resolve<EventChoiceController>().Create();
                choice.ChoiceId = data.GetChoiceAt(i).ChoiceId;
                choice.Text = data.GetChoiceAt(i).Text;
                entry.Choices.Add(choice);
            }
            eventsSystem.Entries.Add(entry);
        }
    }

    // A new game: no event open, and none opened yet by either candidate.
    public virtual void Reset(EventsSystemViewModel eventsSystem)
    {
        eventsSystem.CurrentEvent = null;
        eventsSystem.CurrentEventInstance = null;
        eventsSystem.OpenedEvent = null;
        eventsSystem.OpenedEventTargetDistrict = null;
        foreach (EventEntryViewModel entry in eventsSystem.Entries)
        {
            entry.CandidateInfos.Clear();
            foreach (CandidateViewModel candidate in eventsSystem.ModelCenter.CandidatesManager.Candidates)
            {
                EventCandidateInfoViewModel info = (EventCandidateInfoViewModel)GameManager.Container.Resolve<EventCandidateInfoController>().Create();
                info.CandidateId = candidate.Identifier;
                info.Weight = entry.Weight;
                entry.CandidateInfos.Add(info);
            }
        }
    }

    // Events that are disabled, or whose target district is not on the map, stay locked.
    public virtual void Validate(EventsSystemViewModel eventsSystem)
    {
        foreach (EventEntryViewModel entry in eventsSystem.Entries)
        {
            EventData data = FindData(eventsSystem, entry.EventId);
            string target = TargetDistrict(data);
            // Uses Any over CurrentMapDistricts, so PrepareCurrentMapDistricts must have run for
            // the chosen set.
            entry.Locked = !data.Enabled || !eventsSystem.ModelCenter.DistrictsManager.CurrentMapDistricts.Any(district => district.Identifier == target);
        }
    }

    // An event by its weight among those not locked that the candidate has not had yet, unless they repeat; an opponent takes its choice at once.
    public virtual void OpenRandomEvent(EventsSystemViewModel eventsSystem, CandidateViewModel arg)
    {
        eventsSystem.CurrentCandidate = arg;
        eventsSystem.CurrentEvent = null;
        // The total counts only entries this candidate can open, matching the pick loop below.
        float total = 0;
        foreach (EventEntryViewModel entry in eventsSystem.Entries)
        {
            total += CanOpen(entry, arg) ? entry.Weight : 0;
        }
        float pick = UnityEngine.Random.value * total;
        foreach (EventEntryViewModel entry in eventsSystem.Entries)
        {
            // Subtracts weights until the remainder drops below zero. With open weights 2, 1 and 1
            // (total 4), a pick of 2.5 passes the first entry (0.5 left) and opens the second
            // (-0.5).
            if (CanOpen(entry, arg) && (pick -= entry.Weight) < 0)
            {
                Open(eventsSystem, entry);
                break;
            }
        }
        // Only AI candidates choose here, and only when an event was opened.
        if (eventsSystem.CurrentEvent != null && arg.IsAiControlled())
        {
            // Conditions run first so each choice's flags are set before the selection.
            ProcessChoiceConditions(eventsSystem);
            EventChoiceAiSelection selection = new EventChoiceAiSelection(GameManager.Container.Resolve<IRandomNumberGenerator>());
            ExecuteChoice(eventsSystem, selection.SelectChoice(arg, eventsSystem.CurrentEvent, FindData(eventsSystem, eventsSystem.CurrentEvent.EventId)));
            var notification = (OpponentEventNotificationViewModel)GameManager.Container.Resolve<OpponentEventNotificationController>().Create();
            notification.CandidateId = arg.Identifier;
            // The notification points at the district the opened instance targets.
            notification.DistrictId = eventsSystem.CurrentEventInstance.DistrictId;
            ExecuteCommand(GameManager.Container.Resolve<NotificationCenterController>().NotificationCenter.AddOpponentEventNotification, notification);
        }
    }

    // A choice that would cost more than the candidate has cannot be taken.
    public virtual void ProcessChoiceConditions(EventsSystemViewModel eventsSystem)
    {
        EventData data = FindData(eventsSystem, eventsSystem.CurrentEvent.EventId);
        foreach (EventChoiceViewModel choice in eventsSystem.CurrentEvent.Choices)
        {
            // Looks for a DeductFunds action by type name; a choice without one is always
            // affordable.
            EventActionData deduction = data.GetChoice(choice.ChoiceId).GetAction(typeof(DeductFunds).FullName);
            // The cost is the action's deductValue integer variable.
            bool affordable = deduction == null || eventsSystem.CurrentCandidate.CanAfford(deduction.Variables.Integers.Get("deductValue").Value);
            choice.Enabled = true;
            choice.Selectable = affordable;
            choice.Reason = affordable ? null : LocalizationCenter.GetTranslation("NotEnoughFunds");
        }
    }

    public virtual void ExecuteChoice(EventsSystemViewModel eventsSystem, string arg)
    {
        EventData data = FindData(eventsSystem, eventsSystem.CurrentEvent.EventId);
        // Runs the chosen choice's actions in data order, each as a new EventAction for its type,
        // on behalf of CurrentCandidate.
        foreach (EventActionData action in data.GetChoice(arg).Actions)
        {
            EventAction.Create(action.Type).Execute(data, action, eventsSystem.CurrentCandidate);
        }
    }

    // The named event, for the candidate whose turn it is.
    public virtual void OpenEvent(EventsSystemViewModel eventsSystem, string arg)
    {
        eventsSystem.CurrentCandidate = eventsSystem.ModelCenter.CandidatesManager.CurrentCandidate;
        // First throws if no entry has the given id.
        Open(eventsSystem, eventsSystem.Entries.First(entry => entry.EventId == arg));
    }

    private static void Open(EventsSystemViewModel eventsSystem, EventEntryViewModel entry)
    {
        EventInstanceViewModel instance = (EventInstanceViewModel)GameManager.Container.Resolve<EventInstanceController>().Create();
        instance.EventId = entry.EventId;
        instance.DistrictId = TargetDistrict(FindData(eventsSystem, entry.EventId));
        // Counted at opening, so a non-repeating event is left out of later random picks for this
        // candidate.
        FindInfo(entry, eventsSystem.CurrentCandidate).OpenCount++;
        eventsSystem.CurrentEventInstance = instance;
        eventsSystem.OpenedEvent = instance.EventId;
        eventsSystem.OpenedEventTargetDistrict = instance.DistrictId;
        // Set last; OpenRandomEvent checks it to see whether anything opened.
        eventsSystem.CurrentEvent = entry;
    }

    private static bool CanOpen(EventEntryViewModel entry, CandidateViewModel candidate)
    {
        EventCandidateInfoViewModel info = FindInfo(entry, candidate);
        // An entry can open when neither the entry nor this candidate's info is locked, its weight
        // is positive, and it either repeats or has not yet opened for the candidate.
        return !entry.Locked && !info.Locked && entry.Weight > 0 && (entry.Repeating || info.OpenCount == 0);
    }

    private static EventCandidateInfoViewModel FindInfo(EventEntryViewModel entry, CandidateViewModel candidate)
    {
        // First throws when Reset has not made an info for this candidate.
        return entry.CandidateInfos.First(info => info.CandidateId == candidate.Identifier);
    }

    private static EventData FindData(EventsSystemViewModel eventsSystem, string eventId)
    {
        return eventsSystem.DataCenter.Entries.Find(data => data.EventId == eventId);
    }

    public static string TargetDistrict(EventData data)
    {
        // The TargetDistrict variable is read as a string and cast to NamedString.
        return ((Common.NamedString)data.Variables.Get("TargetDistrict", Common.NamedValueType.STRING)).Value;
    }
    #endregion
}
