/*
 * Picks which event choice an AI candidate takes. A utility brain scores each selectable choice
 * through one consideration set, and a random draw is the fallback when no option comes out
 * considered; an event with a single choice returns it directly.
 */
using UtilityBrain;
using UnityEngine;

namespace Game {
    internal class EventChoiceAiSelection {

        private const string EVENT_CHOICE = "EventChoice";
        private const int SCANDAL_THRESHOLD = 3;

        /// <summary>
        /// Only used by the random fallback.
        /// </summary>
        private IRandomNumberGenerator randomGenerator;

        /// <summary>
        /// Reused across calls; its options are cleared at the start of each multi-choice
        /// selection.
        /// </summary>
        private UtilityBrain.UtilityBrain brain = new UtilityBrain.UtilityBrain();

        public EventChoiceAiSelection(IRandomNumberGenerator randomGenerator) {
            this.randomGenerator = randomGenerator;
            Assertion.AssertNotNull(this.randomGenerator);
            // Every option is added under this single EventChoice set; the three scandal
            // considerations share threshold 3.
            ConsiderationSet considerationSet = brain.AddConsiderationSet(EVENT_CHOICE);
            considerationSet.Add(new BonusTuningConsideration(1));
            considerationSet.Add(new AddFundsConsideration());
            considerationSet.Add(new AddReputationConsideration());
            considerationSet.Add(new CommitScandalConsideration(SCANDAL_THRESHOLD));
            considerationSet.Add(new CommitXScandalsConsideration(SCANDAL_THRESHOLD));
            considerationSet.Add(new CommitXScandalsByCandidateConsideration(SCANDAL_THRESHOLD));
            considerationSet.Add(new DeductFundsConsideration());
            considerationSet.Add(new DeductOpponentReputationConsideration());
            considerationSet.Add(new DisableRandomStaffConsideration());
            considerationSet.Add(new DisableStaffByIdConsideration());
            considerationSet.Add(new LoseReputationConsideration());
            considerationSet.Add(new UpdateCommandPointsConsideration());
            considerationSet.Add(new UpdateConcernConsideration());
            considerationSet.Add(new UpdateRelationshipByTypeConsideration());
        }

        public string SelectChoice(CandidateViewModel candidate, EventEntryViewModel entry, EventData eventData) {
            // A lone choice is returned without consulting the brain or checking whether it is
            // selectable.
            if(eventData.ChoiceCount == 1) {
                return eventData.GetChoiceAt(0).ChoiceId;
            }
            // Options from the previous call are cleared first; each new option carries the
            // candidate, choice view model and event data that the considerations read.
            brain.ClearOptions();
            for(int i = 0; i < eventData.ChoiceCount; i++) {
                // Assumes entry.Choices lists the choices in the same order as the event data and
                // has at least as many entries.
                EventChoiceViewModel eventChoiceVm = entry.Choices[i];
                if(!eventChoiceVm.Selectable) {
                    continue;
                }
                Option option = brain.AddOption(eventChoiceVm.ChoiceId, EVENT_CHOICE);
                option.AddParameter("Candidate", candidate);
                option.AddParameter("EventChoiceViewModel", eventChoiceVm);
                option.AddParameter("EventData", eventData);
            }
            brain.ProcessOptions();
            // Takes the first considered option; if none came out considered, such as when no
            // option was added, it falls back to a random choice.
            if(brain.ConsideredOptionsCount > 0) {
                return brain.GetConsideredOptionAt(0).Id;
            }
            return SelectRandomChoice(entry, eventData);
        }

        /// <summary>
        /// Draws random indexes until one lands on a selectable choice. With none selectable, the
        /// first drawn is taken, as a lone choice is.
        /// </summary>
        private string SelectRandomChoice(EventEntryViewModel entry, EventData eventData) {
            // Records whether any choice is selectable, so the loop below knows whether to reject
            // non-selectable draws.
            bool anySelectable = false;
            for(int i = 0; i < eventData.ChoiceCount; i++) {
                anySelectable = anySelectable || entry.Choices[i].Selectable;
            }
            while(true) {
                int index = randomGenerator.Range(0, eventData.ChoiceCount);
                EventChoiceViewModel eventChoiceVm = entry.Choices[index];
                if(!eventChoiceVm.Selectable && anySelectable) {
                    continue;
                }
                return eventChoiceVm.ChoiceId;
            }
        }
    }
}
