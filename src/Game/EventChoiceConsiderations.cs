/*
 * Each consideration scores one event choice for the AI. It reads the Candidate, EventData and
 * EventChoiceViewModel parameters from the option, looks up the choice by id, finds the choice's
 * action of its own type by full type name and, if present, sets Bonus, Multiplier and sometimes
 * Rank. A choice without that action keeps whatever the base ComputeUtilities call left. Shared
 * helpers in EventChoiceConsideration resolve action variables, following a redirect to
 * event-level variables when flagged. ScandalConsideration turns a projected scandal count into a
 * shrinking multiplier and a negative rank past a threshold.
 */
using Common;
using UnityEngine;
using UtilityBrain;

namespace Game {
    
    /// <summary>
    /// Rewards a choice that adds funds, in proportion to the candidate's current money.
    /// </summary>
    internal sealed class AddFundsConsideration : EventChoiceConsideration {
        
        private static readonly System.Type ADD_FUNDS_TYPE = typeof(AddFunds);

        public AddFundsConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ADD_FUNDS_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            // Bonus rises by one, and Multiplier is 1 plus amount over current money: adding 5000
            // to 20000 gives 1.25. With zero money the float division gives infinity for a
            // positive amount.
            int amount = ResolveInt(eventData, actionData, "amount");
            // Add Funds has Bonus of +1 when executed
            Bonus++;
            // A 100% funds increase (2 * 1000 (original) / 1000 (current) = 200%)
            Multiplier = 1f + (amount / (float) candidate.Money);
        }
    }

    internal sealed class AddReputationConsideration : EventChoiceConsideration {
       
        private static readonly System.Type ACTION_TYPE = typeof(AddReputation);

        public AddReputationConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            ReputationViewModel reputation = district.FindReputation(candidate.Identifier);
            int amount = ResolveInt(eventData, actionData, "amount");
            // Clamps the gain so reputation never exceeds the district population: population
            // 10000, reputation 9500 and amount 1000 become 500, giving a Multiplier of 0.05
            // below. Negative amounts are not clamped.
            if(reputation.Value + amount > district.Population) {
                amount = district.Population - reputation.Value;
            }
            // Already at full population: no bonus, and the multiplier is one over population.
            if(amount == 0) {
                Bonus = 0;
                Multiplier = 1f / district.Population;
                return;
            }
            // Score with candidate
            Bonus++;
            Multiplier = amount / (float) district.Population;
        }
    }
    
    internal sealed class CommitScandalConsideration : ScandalConsideration {
        
        private static readonly System.Type COMMIT_SCANDAL_TYPE = typeof(CommitScandal);

        public CommitScandalConsideration(int scandalThreshold) : base(scandalThreshold) {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(COMMIT_SCANDAL_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            ScandalViewModel scandal = district.FindScandal(candidate.Identifier);
            // Projects one more scandal on top of the candidate's displayed count in that
            // district.
            ComputeUtilities(scandal.DisplayCount, 1);
        }
    }

    internal sealed class CommitXScandalsByCandidateConsideration : ScandalConsideration {

        private static readonly System.Type ACTION_TYPE = typeof(CommitXScandalsByCandidateId);

        public CommitXScandalsByCandidateConsideration(int scandalThreshold) : base(scandalThreshold) {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            ScandalViewModel scandal = district.FindScandal(candidate.Identifier);
            int numberOfScandals = ResolveInt(eventData, actionData, "numberOfScandals");
            string scandalCandidateId = ResolveString(eventData, actionData, "candidateId");
            // Scandals aimed at this candidate are scored like any other scandal; when aimed at
            // anyone else, Bonus becomes the scandal count itself, replacing rather than adding.
            if(candidate.Identifier.Equals(scandalCandidateId)) {
                ComputeUtilities(scandal.DisplayCount, numberOfScandals);
            } else {
                // opponent will receive a scandal, good for me
                Bonus = numberOfScandals;
            }
        }
    }

    internal sealed class CommitXScandalsConsideration : ScandalConsideration {

        private static readonly System.Type COMMIT_X_SCANDALS_TYPE = typeof(CommitXScandals);

        public CommitXScandalsConsideration(int scandalThreshold) : base(scandalThreshold) {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(COMMIT_X_SCANDALS_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            ScandalViewModel scandal = district.FindScandal(candidate.Identifier);
            int numberOfScandals = ResolveInt(eventData, actionData, "numberOfScandals");
            // Always counts the scandals against this candidate, with no check of who receives
            // them.
            ComputeUtilities(scandal.DisplayCount, numberOfScandals);
        }
    }
    
    internal sealed class DeductFundsConsideration : EventChoiceConsideration {

        private static readonly System.Type ACTION_TYPE = typeof(DeductFunds);

        public DeductFundsConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            // There are three outcomes. Funds left below one day of salaries give a near-zero
            // Multiplier and Rank -1; funds below 20000 give one over the deducted amount;
            // otherwise Multiplier stays as the base call left it. With salaries 10000 and money
            // 50000: deducting 45000 leaves 5000, so Rank -1; deducting 35000 leaves 15000, so
            // 1/35000; deducting 20000 leaves 30000, so no change. Bonus is 0 in every case.
            int deductValue = ResolveInt(eventData, actionData, "deductValue");
            int staffSalaries = candidate.TotalStaffDailySalary;
            int totalFunds = candidate.Money - deductValue;
            Bonus = 0;
            if(totalFunds < staffSalaries) {
                // Negative Option with a 0 geometric score, so as functional nullifier
                Multiplier = 0.000002f;
                Rank = -1;
                return;
            }
            const int MIN_FUNDS = 20000;
            if(totalFunds < MIN_FUNDS) {
                // Converted to a range of 0 to 1, where cutting more than has is bad
                Multiplier = 1f / deductValue;
                return;
            }
        }
    }
    
    internal sealed class DeductOpponentReputationConsideration : EventChoiceConsideration {
        
        private static readonly System.Type ACTION_TYPE = typeof(DeductOpponentReputation);

        public DeductOpponentReputationConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            ReputationViewModel opponentReputation = district.FindReputation(candidate.Opponent.Identifier);
            // An opponent with no reputation here has nothing to lose, so there is no bonus and
            // the multiplier is one over population.
            if(opponentReputation.Value == 0) {
                Bonus = 0;
                Multiplier = 1f / district.Population;
                return;
            }
            // The cut is capped at the opponent's reputation: population 32000, opponent 5000 and
            // amount 8000 give 5000, so Multiplier is about 0.156 and Bonus rises by one.
            int amount = ResolveInt(eventData, actionData, "amount");
            // Verify if this choice cuts below zero
            if(opponentReputation.Value - amount < 0) {
                // Rectify the cut amount
                amount = opponentReputation.Value;
            }
            // Score for candidate
            Bonus++;
            // Over 100% 40000 (opponent) denotes 125% of reputation of district population of 32000.
            Multiplier = amount / (float) district.Population;
        }
    }

    /// <summary>
    /// Any choice with this action gets a fixed tiny Multiplier and no bonus, independent of the
    /// event's data.
    /// </summary>
    internal sealed class DisableRandomStaffConsideration : EventChoiceConsideration {
        
        private static readonly System.Type ACTION_TYPE = typeof(DisableRandomStaff);

        public DisableRandomStaffConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            // Nobodys likes to loose staff
            Multiplier = 0.0001f;
            Bonus = 0;
        }
    }

    internal sealed class DisableStaffByIdConsideration : EventChoiceConsideration {
        
        private static readonly System.Type ACTION_TYPE = typeof(DisableStaffById);

        public DisableStaffByIdConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            string staffId = ResolveString(eventData, actionData, "staffId");
            // Looks among the candidate's own staff first, then the opponent's; the assertion
            // requires one of them to have the id.
            StaffViewModel staff = candidate.FindStaffWithId(staffId);
            if(staff == null) {
                staff = candidate.Opponent.FindStaffWithId(staffId);
            }
            Assertion.AssertNotNull(staff);
            // Own staff costs a tiny Multiplier and zero bonus, while opponent staff adds one to
            // Bonus; ownership is compared by reference.
            if(staff.ParentCandidate == candidate) {
                // Nobodys likes to loose staff
                Multiplier = 0.0001f;
                Bonus = 0;
            } else if(staff.ParentCandidate == candidate.Opponent) {
                // Good for me if opponent suffer loses.
                Bonus++;
            }
        }
    }

    /// <summary>
    /// Base for the event choice considerations, holding the variable lookups they share.
    /// </summary>
    internal abstract class EventChoiceConsideration : ConsiderationAdapter {
        
        protected EventChoiceConsideration() {
        }

        /// <summary>
        /// Reads a named integer from the action. When it is flagged UseOtherHolder, the action's
        /// own value is ignored and the event-level integer named by OtherHolderName is returned
        /// instead; both lookups assert that the variable exists.
        /// </summary>
        protected static int ResolveInt(EventData eventData, EventActionData actionData, string varName) {
            Common.NamedInt actionNamedInt = actionData.Variables.Integers.Get(varName);
            Assertion.AssertNotNull(actionNamedInt, varName);
            if(actionNamedInt.UseOtherHolder) {
                Common.NamedInt namedInt = eventData.Variables.Integers.Get(actionNamedInt.OtherHolderName);
                Assertion.AssertNotNull(namedInt, actionNamedInt.OtherHolderName);
                return namedInt.Value;
            }
            return actionNamedInt.Value;
        }

        /// <summary>
        /// Float counterpart of ResolveInt, with the same redirect rule.
        /// </summary>
        protected static float ResolveFloat(EventData eventData, EventActionData actionData, string varName) {
            Common.NamedFloat actionNamedFloat = actionData.Variables.Floats.Get(varName);
            Assertion.AssertNotNull(actionNamedFloat, varName);
            if(actionNamedFloat.UseOtherHolder) {
                Common.NamedFloat namedFloat = eventData.Variables.Floats.Get(actionNamedFloat.OtherHolderName);
                Assertion.AssertNotNull(namedFloat, actionNamedFloat.OtherHolderName);
                return namedFloat.Value;
            }
            return actionNamedFloat.Value;
        }

        /// <summary>
        /// String counterpart, used here for district, staff, concern, candidate and patron type
        /// values.
        /// </summary>
        protected static string ResolveString(EventData eventData, EventActionData actionData, string varName) {
            Common.NamedString actionNamedString = actionData.Variables.Strings.Get(varName);
            Assertion.AssertNotNull(actionNamedString, varName);
            if(actionNamedString.UseOtherHolder) {
                Common.NamedString namedString = eventData.Variables.Strings.Get(actionNamedString.OtherHolderName);
                Assertion.AssertNotNull(namedString, actionNamedString.OtherHolderName);
                return namedString.Value;
            }
            return actionNamedString.Value;
        }
    }

    internal sealed class LoseReputationConsideration : EventChoiceConsideration {

        private static readonly System.Type ACTION_TYPE = typeof(LossReputation);

        public LoseReputationConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            ReputationViewModel reputation = district.FindReputation(candidate.Identifier);
            int amount = ResolveInt(eventData, actionData, "amount");
            // In the candidate's bailiwick, a loss that would drop reputation under half the
            // population (a right shift by one) gets the harsh Multiplier 1/amount; elsewhere the
            // loss counts in thousands, 1/(amount/1000). Amount 2000 gives 0.0005 in the first
            // case and 0.5 in the second; amounts under 1000 in the second case give more than 1,
            // such as 2 for 500. Bonus is left as the base call set it.
            if(district.IsBailiwick(candidate.Identifier) && reputation.Value - amount < (district.Population >> 1)) {
                Multiplier = 1f / amount;
                return;
            }
            Multiplier = 1f / (amount / 1000f);
        }
    }

    internal abstract class ScandalConsideration : EventChoiceConsideration {

        /// <summary>
        /// Scandal count above which Rank turns negative; the selector passes 3.
        /// </summary>
        private readonly int scandalThreshold;

        public ScandalConsideration(int scandalThreshold) {
            this.scandalThreshold = scandalThreshold;
        }

        /// <summary>
        /// Multiplier is one over projected scandals plus one, and Rank falls by one for each
        /// scandal past the threshold. With threshold 3, current 2 and 2 added: total 4, Multiplier
        /// 0.2 and Rank -1. With 1 and 1: Multiplier 1/3, and Rank is left untouched.
        /// </summary>
        protected void ComputeUtilities(int currentScandals, int scandalsToAdd) {
            // Converted to a range of 0 to 1, where more scandals is bad
            Multiplier = 1f / (currentScandals + scandalsToAdd + 1);
            if(currentScandals + scandalsToAdd > scandalThreshold) {
                Rank = ((currentScandals + scandalsToAdd) - scandalThreshold) * -1;
            }
        }
    }

    internal sealed class UpdateCommandPointsConsideration : EventChoiceConsideration {
        
        private static readonly System.Type ACTION_TYPE = typeof(UpdateCommandPoints);

        public UpdateCommandPointsConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            int amount = ResolveInt(eventData, actionData, "amount");
            // Zero falls into the negative branch, giving Bonus 0 and Multiplier 1/2.
            if(amount > 0) {
                SetPositiveUtility(amount);
            } else {
                // A loss is capped at the points the candidate has: 3 points and amount -5 give
                // -3, so Multiplier is 1/5 below.
                int finalAmount = amount;
                if(candidate.CommandPoints + amount < 0) {
                    finalAmount = -candidate.CommandPoints;
                }
                SetNegativeUtility(finalAmount);
            }
        }

        /// <summary>
        /// Amount 5 gives Multiplier 1.5 with Bonus 1.
        /// </summary>
        private void SetPositiveUtility(int amount) {
            Bonus = 1;
            // Converted to a range of 1.1 to 2, where more is good
            Multiplier = 1f + (Mathf.Abs(amount) / 10f);
        }

        /// <summary>
        /// Adding 2 keeps the divisor at least 2, so the result never exceeds 0.5.
        /// </summary>
        private void SetNegativeUtility(int amount) {
            Bonus = 0;
            // Converted to a range of 0 to 1, where more is bad
            Multiplier = 1f / (Mathf.Abs(amount) + 2);
        }
    }

    internal sealed class UpdateConcernConsideration : EventChoiceConsideration {
        
        private static readonly System.Type ACTION_TYPE = typeof(UpdateConcern);

        public UpdateConcernConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            // Scores only when someone's issue value on the concern is positive. Which side the
            // change helps depends on the sign of amount and whose value is positive, and the
            // candidate's value is checked first; with neither positive, or with amount 0, nothing
            // is set.
            int amount = ResolveInt(eventData, actionData, "amount");
            string concernName = ResolveString(eventData, actionData, "concernName");
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            ConcernViewModel concern = district.FindConcern(concernName);
            int candidateIssueValue = candidate.GetIssueValue(concernName);
            int opponentIssueValue = candidate.Opponent.GetIssueValue(concernName);
            if(amount > 0) {
                // status quo helps candidate
                if(candidateIssueValue > 0) {
                    SetPositiveUtility(amount, concern);
                // status quo helps opponent
                } else if(opponentIssueValue > 0) {
                    SetNegativeUtility(amount, concern);
                }
            } else if(amount < 0) {
                // status quo helps opponent
                if(candidateIssueValue > 0) {
                    SetNegativeUtility(amount, concern);
                // status quo helps candidate
                } else if(opponentIssueValue > 0) {
                    SetPositiveUtility(amount, concern);
                }
            }
        }

        /// <summary>
        /// Concern 90 and amount 20 clamp to 10, giving Multiplier 1.1 and Bonus 1; a clamped 0
        /// leaves the values untouched.
        /// </summary>
        private void SetPositiveUtility(int amount, ConcernViewModel concern) {
            int clampedAmount = ClampAmount(amount, concern);
            if(clampedAmount == 0) {
                return;
            }
            Bonus = 1;
            // Converted to a range of 1.1 to 2, where more is good
            Multiplier = 1f + (Mathf.Abs(clampedAmount) / 100f);
        }

        /// <summary>
        /// Concern 5 and amount -20 clamp to -5, giving 1/7; since the clamped amount is nonzero,
        /// Multiplier is at most 1/3.
        /// </summary>
        private void SetNegativeUtility(int amount, ConcernViewModel concern) {
            int clampedAmount = ClampAmount(amount, concern);
            if(clampedAmount == 0) {
                return;
            }
            Bonus = 0;
            // Converted to a range of 0 to 1, where more is bad
            Multiplier = 1f / (Mathf.Abs(clampedAmount) + 2);
        }

        /// <summary>
        /// Keeps the concern inside 0..100 after the change by cutting an overshoot to the distance
        /// from the bound.
        /// </summary>
        private static int ClampAmount(int amount, ConcernViewModel concern) {
            if(amount > 0 && concern.Value + amount > 100) {
                return 100 - concern.Value;
            }
            if(amount < 0 && concern.Value + amount < 0) {
                return -concern.Value;
            }
            return amount;
        }
    }

    internal sealed class UpdateRelationshipByTypeConsideration : EventChoiceConsideration {
        
        private static readonly System.Type ACTION_TYPE = typeof(UpdateRelationshipByType);

        public UpdateRelationshipByTypeConsideration() {
        }

        public override void ComputeUtilities(Option option) {
            base.ComputeUtilities(option);
            CandidateViewModel candidate = option.GetParameter("Candidate") as CandidateViewModel;
            EventData eventData = option.GetParameter("EventData") as EventData;
            EventChoiceViewModel eventChoiceVm = option.GetParameter("EventChoiceViewModel") as EventChoiceViewModel;
            EventChoiceData eventChoiceData = eventData.GetChoice(eventChoiceVm.ChoiceId);
            EventActionData actionData = eventChoiceData.GetAction(ACTION_TYPE.FullName);
            if(actionData == null) {
                return;
            }
            // Scores the relationship between this candidate and the district's patron of the
            // given type; amount 0 matches neither branch and sets nothing.
            int amount = ResolveInt(eventData, actionData, "amount");
            string patronType = ResolveString(eventData, actionData, "patronType");
            PatronType type = PatronViewModel.Convert(patronType);
            string districtId = ResolveString(eventData, actionData, "districtId");
            DistrictViewModel district = CoreUtils.GetDistrictViewModel(districtId);
            PatronViewModel patron = district.FindPatronByType(type);
            RelationshipViewModel relationship = patron.FindRelationship(candidate.Identifier);
            // Gains are clamped to 100: relationship 95 and amount 10 give 5, so Multiplier is
            // 1.05 and Bonus 1.
            if(amount > 0) {
                // clamp to over 100
                if(relationship.Value + amount > 100) {
                    amount = 100 - relationship.Value;
                }
                // already at 100
                if(amount == 0) {
                    return;
                }
                // generalized positive for candidate
                SetPositiveUtility(amount);
            } else if(amount < 0) {
                // clamp below zero
                if(relationship.Value + amount < 0) {
                    // Relationship 30 and amount -40 become -30, so Multiplier is 1/30; at
                    // relationship 20 nothing is set.
                    amount = -relationship.Value;
                }
                // already at 0
                if(amount == 0) {
                    return;
                }
                // changed from >= 25 to getting 25 effectively avoiding to cut patrons to nullified --> below 25
                if(relationship.Value > 25) {
                    // generalized negative or positive for opponent
                    SetNegativeUtility(amount);
                }
            }
        }

        /// <summary>
        /// Relationship gains of 1..100 map to Multipliers of 1.01..2.
        /// </summary>
        private void SetPositiveUtility(int amount) {
            Bonus = 1;
            // Converted to a range of 1.1 to 2, where more is good
            Multiplier = 1f + (Mathf.Abs(amount) / 100f);
        }

        /// <summary>
        /// One over the size of the cut, so a cut of 1 gives 1 and larger cuts shrink toward 0,
        /// with Bonus 0.
        /// </summary>
        private void SetNegativeUtility(int amount) {
            Bonus = 0;
            // Converted to a range of 0 to 1, where more is bad
            Multiplier = 1f / (Mathf.Abs(amount));
        }
    }
}
