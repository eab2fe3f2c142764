/*
 * Defines a fixed set of candidate bonus kinds, each pairing the name used in data with a delegate
 * that renders the bonus as rich text. Because the constructor is private, the static instances
 * are the only values. Convert maps a name string to one of them by scanning ALL, and
 * GenerateDisplay runs the stored delegate on a CandidateBonusData. Most generators read a
 * BonusRate fraction and format it with ResolveSign and ToPercentText, while a few read an integer
 * Amount or wrap the snippet in a localized sentence.
 */
namespace Game
{
	public class CandidateBonusType
	{
		/// <summary>
		/// Convert matches on this name string, so it must equal the type name in the bonus data
		/// exactly. The generator turns a BonusRate of 0.25 into "+25%" followed by anchor and quad
		/// markup.
		/// </summary>
		public static readonly CandidateBonusType NON_CONCERN_RALLY_RESULT = new CandidateBonusType("NonConcernRallyResult", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/RallyResult\"><quad class=\"rally\"></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		/// <summary>
		/// Differs from the non-global version only in its quad class, rally_global instead of
		/// rally; the other _GLOBAL types follow the same pattern.
		/// </summary>
		public static readonly CandidateBonusType NON_CONCERN_RALLY_RESULT_GLOBAL = new CandidateBonusType("NonConcernRallyResultGlobal", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/RallyResult\"><quad class=\"rally_global\"></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType RALLY_RESULT = new CandidateBonusType("RallyResult", delegate(CandidateBonusData bonus) {
			// Requires a ConcernName parameter, which names the Concerns/ anchor and, lowercased,
			// becomes the quad class.
			string concernName = bonus.GetParameter("ConcernName");
			Assertion.AssertNotEmpty(concernName);
			float result = bonus.GetParameterAsFloat("BonusRate");

			return string.Format("{0}{1} <a name=\"CandidateBonus/RallyResult\"><quad class=\"rally\"></a>" +
			"<a name=\"Concerns/{2}\"><quad class=\"{3}\" /></a>",
				ResolveSign(result), ToPercentText(result), concernName, concernName.ToLower()
				);
		});

		public static readonly CandidateBonusType RALLY_RESULT_GLOBAL = new CandidateBonusType("RallyResultGlobal", delegate(CandidateBonusData bonus) {
			string concernName = bonus.GetParameter("ConcernName");
			Assertion.AssertNotEmpty(concernName);
			float result = bonus.GetParameterAsFloat("BonusRate");

			// Unlike RALLY_RESULT, the quad class comes from ResolveConcernQuadText, so a concern
			// named Health yields the class health_global.
			return string.Format("{0}{1} <a name=\"CandidateBonus/RallyResult\"><quad class=\"rally_global\"></a>" +
			"<a name=\"Concerns/{2}\"><quad class=\"{3}\" /></a>",
				ResolveSign(result), ToPercentText(result), concernName, ResolveConcernQuadText(concernName)
				);
		});

		public static readonly CandidateBonusType BRIBE_RESULT = new CandidateBonusType("BribeResult", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/BribeResult\"><quad class=\"bribe\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType BRIBE_RESULT_GLOBAL = new CandidateBonusType("BribeResultGlobal", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/BribeResult\"><quad class=\"bribe_global\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType RAISE_FUNDS_RESULT = new CandidateBonusType("RaiseFundsResult", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/RaiseFundsResult\"><quad class=\"funds\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType RAISE_FUNDS_RESULT_GLOBAL = new CandidateBonusType("RaiseFundsResultGlobal", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/RaiseFundsResult\"><quad class=\"raisefunds_global\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		/// <summary>
		/// Reuses the RaiseFundsResult anchor but has its own funds_global quad class.
		/// </summary>
		public static readonly CandidateBonusType FUNDS_GLOBAL = new CandidateBonusType("FundsGlobal", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/RaiseFundsResult\"><quad class=\"funds_global\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType CAMPAIGN_RESULT = new CandidateBonusType("CampaignResult", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/CampaignResult\"><quad class=\"campaign\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType CAMPAIGN_RESULT_GLOBAL = new CandidateBonusType("CampaignResultGlobal", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/CampaignResult\"><quad class=\"campaign_global\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType GIFT_RESULT = new CandidateBonusType("GiftResult", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/GiftResult\"><quad class=\"gift\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType ACTION_COST_MODIFIER = new CandidateBonusType("ActionCostModifier", delegate(CandidateBonusData bonus) {
			float rate = bonus.GetParameterAsFloat("BonusRate");
			// The translated text serves as the format string, and the signed percent snippet
			// fills its {0} placeholder, so localization decides the final wording and where the
			// value appears.
			string fundsText = LocalizationCenter.GetTranslation("XToActionPrices");
			string bonusText = string.Format("{0}{1} <a name=\"Funds\"><quad class=\"funds_global\"></a>", ResolveSign(rate), ToPercentText(rate));
			return string.Format(fundsText, bonusText);
		});

		public static readonly CandidateBonusType STAFF_PERCENTAGE_SALARY_MODIFIER = new CandidateBonusType("StaffSalaryModifier", delegate(CandidateBonusData bonus) {
			float rate = bonus.GetParameterAsFloat("BonusRate");
			string baseText = string.Format("{0}{1} <a name=\"PercentageSalary\"><quad class=\"staff_pay\"></a>", ResolveSign(rate), ToPercentText(rate));
			return string.Format(baseText);
		});

		public static readonly CandidateBonusType SCANDAL_CHECK = new CandidateBonusType("ScandalCheck", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/ChanceRevealScandal\"><quad class=\"reveal_scandal\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType OPPONENT_SCANDAL_CHECK = new CandidateBonusType("OpponentScandalCheck", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			return string.Format("{0}{1} <a name=\"CandidateBonus/ChanceOpponentRevealScandal\"><quad class=\"reveal_enemy_scandal\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		public static readonly CandidateBonusType ADD_COMMAND_POINTS = new CandidateBonusType("AddCommandPoints", delegate(CandidateBonusData bonus) { 
			// Reads an integer Amount instead of a rate and passes it to the float ResolveSign
			// through implicit conversion, so 3 renders as "+3" and -2 as "-2".
			int result = bonus.GetParameterAsInt("Amount");
			return string.Format("{0}{1} <a name=\"CandidateBonus/CommandPointsResource\"><quad class=\"commandpoints\" /></a>",
				ResolveSign(result), result
				);
		});

		public static readonly CandidateBonusType COMMAND_COST_MODIFIER = new CandidateBonusType("CommandCostModifier", delegate(CandidateBonusData bonus) {
			int amount = bonus.GetParameterAsInt("Amount");
			// Follows the same localized-format pattern as ACTION_COST_MODIFIER, but the sign text
			// for the amount comes from AsSignedText instead of ResolveSign.
			string commandPointText = LocalizationCenter.GetTranslation("XToActivateStaff");
			string bonusText = string.Format("{0} <a name=\"CommandPoints\"><quad class=\"commandpoints\" /></a>", amount.AsSignedText());
			return string.Format(commandPointText, bonusText);
		});

		public static readonly CandidateBonusType SALARY_MODIFIER = new CandidateBonusType("SalaryModifier", delegate(CandidateBonusData bonus) { 
			int amount = bonus.GetParameterAsInt("Amount");
			string salaryText = LocalizationCenter.GetTranslation("XToEachStaffSalary");
			string bonusText = string.Format("{0} <a name=\"Funds\"><quad class=\"funds\" /></a>", amount.AsSignedText());
			return string.Format(salaryText, bonusText);
		});

		public static readonly CandidateBonusType STARTING_FUNDS_MODIFIER = new CandidateBonusType("StartingFundsModifier", delegate(CandidateBonusData bonus) { 
			int amount = bonus.GetParameterAsInt("Amount");
			string startingFundsText = LocalizationCenter.GetTranslation("XToStartingFunds");
			// Formats the amount with AsKiloSignedText, unlike the other Amount-based types.
			string bonusText = string.Format("{0} <a name=\"Funds\"><quad class=\"starting_funds\" /></a>", amount.AsKiloSignedText());
			return string.Format(startingFundsText, bonusText);
		});

		public static readonly CandidateBonusType PATRON_GLOBAL = new CandidateBonusType("PatronGlobal", delegate(CandidateBonusData bonus) { 
			float result = bonus.GetParameterAsFloat("BonusRate");
			// Shares the GiftResult anchor with GIFT_RESULT but uses the patron_global quad class.
			return string.Format("{0}{1} <a name=\"CandidateBonus/GiftResult\"><quad class=\"patron_global\" /></a>",
				ResolveSign(result), ToPercentText(result)
				);
		});

		/// <summary>
		/// Convert only finds types listed here, so any new instance must be added to this array.
		/// Static field initializers run in textual order, so this array must stay below every
		/// instance it lists, or it would capture nulls.
		/// </summary>
		private static CandidateBonusType[] ALL = new CandidateBonusType[] {NON_CONCERN_RALLY_RESULT, NON_CONCERN_RALLY_RESULT_GLOBAL, RALLY_RESULT, RALLY_RESULT_GLOBAL, BRIBE_RESULT, BRIBE_RESULT_GLOBAL, RAISE_FUNDS_RESULT, RAISE_FUNDS_RESULT_GLOBAL, FUNDS_GLOBAL, CAMPAIGN_RESULT, CAMPAIGN_RESULT_GLOBAL, GIFT_RESULT, ACTION_COST_MODIFIER, STAFF_PERCENTAGE_SALARY_MODIFIER, SCANDAL_CHECK, OPPONENT_SCANDAL_CHECK, ADD_COMMAND_POINTS, COMMAND_COST_MODIFIER, SALARY_MODIFIER, STARTING_FUNDS_MODIFIER, PATRON_GLOBAL};

		private static string ResolveSign (float value)
		{
			// A negative value gets no prefix because the number already carries its minus sign.
			// Zero counts as non-negative and gets "+", so a rate of 0 renders as "+0%".
			return value < 0 ? string.Empty : "+";
		}

		private static string ResolveConcernQuadText (string value)
		{
			// Lowercases the concern name and appends _global, as used for the RALLY_RESULT_GLOBAL
			// quad class.
			return value.ToLower() + "_global";
		}

		private static string ToPercentText (float value)
		{
			// Scales a fraction to a percent and casts to int, which truncates toward zero instead
			// of rounding: 0.25 gives "25%" and 0.125 gives "12%".
			return (int)(100f * value) + "%";
		}
		
		public static CandidateBonusType Convert (string bonusName)
		{
			// A linear scan that compares names with case-sensitive Equals; the first match wins.
			for (int i = 0; i < ALL.Length; ++i)
			{
				if (ALL[i].Name.Equals(bonusName))
				{
					return ALL[i];
				}
			}

			// An unknown name trips the assertion, and if execution continues the caller receives
			// null.
			Assertion.Assert(false, "Can't find CandidateBonusType with name " + bonusName);

			return null;
		}

		private readonly string name;
		private readonly DisplayGenerator displayGenerator;

		private CandidateBonusType (string name, DisplayGenerator displayGenerator)
		{
			this.name = name;
			this.displayGenerator = displayGenerator;
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string GenerateDisplay(CandidateBonusData bonusData)
		{
			// Runs only the delegate chosen at construction, so bonusData must hold the parameters
			// that delegate reads, such as BonusRate, Amount or ConcernName.
			return displayGenerator(bonusData);
		}

		private delegate string DisplayGenerator(CandidateBonusData bonusData);
	}
}
