/*
 * Event effects, each a sealed subclass created by reflection from its full type name and run with
 * the event's data, the action's data and the candidate who made the choice. Each variable is
 * resolved by name from the action, or, when it names an other holder, from the event's own
 * variables. Effects either go through controllers resolved from GameManager.Container or set
 * candidate and staff fields directly.
 */
using Common;

namespace Game {

    // An action of an event's choice, done for the candidate who took the choice; its type's full name is its key in the data.
    public abstract class EventAction {
        public abstract void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate);

        public static EventAction Create(string typeFullName) {
            // Type.GetType with a name that lacks an assembly searches only the calling assembly
            // and mscorlib. An unknown name returns null, and CreateInstance then throws
            // ArgumentNullException. The sealed subclasses get the public parameterless
            // constructor it needs by default.
            return (EventAction)System.Activator.CreateInstance(System.Type.GetType(typeFullName));
        }

        protected static int ResolveInt(EventData eventData, EventActionData actionData, string name) {
            NamedInt value = actionData.Variables.Integers.Get(name);
            // Example: an amount variable with other="bonus" returns the event's integer named
            // bonus and ignores its own Value.
            return value.UseOtherHolder ? eventData.Variables.Integers.Get(value.OtherHolderName).Value : value.Value;
        }

        protected static string ResolveString(EventData eventData, EventActionData actionData, string name) {
            NamedString value = actionData.Variables.Strings.Get(name);
            return value.UseOtherHolder ? eventData.Variables.Strings.Get(value.OtherHolderName).Value : value.Value;
        }

        protected static DistrictViewModel ResolveDistrict(EventData eventData, EventActionData actionData) {
            // The district always comes from the string variable named districtId.
            return ResolveString(eventData, actionData, "districtId").GetDistrictViewModel();
        }

        protected static void CommitScandals(DistrictViewModel district, string candidateId, int count) {
            // The scandal is looked up once and committed count times, so a count of zero or less
            // commits none.
            ScandalViewModel scandal = district.FindScandal(candidateId);
            for(int i = 0; i < count; i++) {
                GameManager.Container.Resolve<ScandalController>().CommitScandal(scandal);
            }
        }

        // Out of action for its owner's next turn.
        protected static void Disable(StaffViewModel staff) {
            staff.DisableCount = 1;
            staff.Disabled = true;
        }
    }

    internal sealed class AddFunds : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            // A negative amount lowers Money, and nothing here stops it going below zero.
            candidate.Money = candidate.Money + ResolveInt(eventData, actionData, "amount");
        }
    }

    internal sealed class DeductFunds : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            candidate.Withdraw(ResolveInt(eventData, actionData, "deductValue"));
        }
    }

    // Voters won, from the undecided first, so that the candidate holds no more than the district's population.
    internal sealed class AddReputation : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            DistrictViewModel district = ResolveDistrict(eventData, actionData);
            // Capped at the room left: population 1000, reputation 900 and amount 300 give 100.
            int amount = System.Math.Min(ResolveInt(eventData, actionData, "amount"), district.Population - district.FindReputation(candidate.Identifier).Value);
            GameManager.Container.Resolve<SortieController>().WinVoters(district, candidate, amount);
        }
    }

    internal sealed class LossReputation : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            ReputationViewModel reputation = ResolveDistrict(eventData, actionData).FindReputation(candidate.Identifier);
            GameManager.Container.Resolve<ReputationController>().Decrease(reputation, ResolveInt(eventData, actionData, "amount"));
        }
    }

    internal sealed class DeductOpponentReputation : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            // Works like LossReputation but on the opponent's reputation in that district.
            ReputationViewModel reputation = ResolveDistrict(eventData, actionData).FindReputation(candidate.Opponent.Identifier);
            GameManager.Container.Resolve<ReputationController>().Decrease(reputation, ResolveInt(eventData, actionData, "amount"));
        }
    }

    internal sealed class CommitScandal : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            CommitScandals(ResolveDistrict(eventData, actionData), candidate.Identifier, 1);
        }
    }

    internal sealed class CommitXScandals : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            // numberOfScandals sets how many times the candidate's scandal in that district is
            // committed.
            CommitScandals(ResolveDistrict(eventData, actionData), candidate.Identifier, ResolveInt(eventData, actionData, "numberOfScandals"));
        }
    }

    internal sealed class CommitXScandalsByCandidateId : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            // The target candidate comes from the candidateId variable, not from the candidate who
            // made the choice.
            CommitScandals(ResolveDistrict(eventData, actionData), ResolveString(eventData, actionData, "candidateId"), ResolveInt(eventData, actionData, "numberOfScandals"));
        }
    }

    // One of the candidate's own staff members, the candidate aside, picked at random.
    internal sealed class DisableRandomStaff : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            System.Collections.Generic.List<StaffViewModel> staff = new System.Collections.Generic.List<StaffViewModel>();
            foreach(StaffViewModel member in candidate.StaffList) {
                if(member.Type != StaffTypes.CANDIDATE) {
                    staff.Add(member);
                }
            }
            // When only the candidate is listed, nothing is disabled; Random.Range with int
            // arguments excludes its upper bound, so every other member can be picked.
            if(staff.Count > 0) {
                Disable(staff[UnityEngine.Random.Range(0, staff.Count)]);
            }
        }
    }

    internal sealed class DisableStaffById : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            string staffId = ResolveString(eventData, actionData, "staffId");
            // The id is searched in the candidate's staff first, then in the opponent's, so a
            // member of either side can be disabled.
            Disable(candidate.FindStaffWithId(staffId) ?? candidate.Opponent.FindStaffWithId(staffId));
        }
    }

    internal sealed class UpdateCommandPoints : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            // Floored at zero: 3 points with amount -5 gives 0.
            candidate.CommandPoints = System.Math.Max(0, candidate.CommandPoints + ResolveInt(eventData, actionData, "amount"));
        }
    }

    internal sealed class UpdateConcern : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            ConcernViewModel concern = ResolveDistrict(eventData, actionData).FindConcern(ResolveString(eventData, actionData, "concernName"));
            // Clamped to 0..100: a value of 90 plus 25 becomes 100.
            concern.Value = UnityEngine.Mathf.Clamp(concern.Value + ResolveInt(eventData, actionData, "amount"), 0, 100);
        }
    }

    internal sealed class UpdateRelationshipByType : EventAction {
        public override void Execute(EventData eventData, EventActionData actionData, CandidateViewModel candidate) {
            // The patronType string is converted to a patron type, and the district's patron of
            // that type has its relationship with the choosing candidate changed by amount.
            PatronViewModel patron = ResolveDistrict(eventData, actionData).FindPatronByType(PatronViewModel.Convert(ResolveString(eventData, actionData, "patronType")));
            GameManager.Container.Resolve<PatronController>().UpdateRelationship(patron, new UpdateRelationshipParams(candidate.Identifier, ResolveInt(eventData, actionData, "amount")));
        }
    }
}
