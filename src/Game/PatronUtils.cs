/*
 * Builds the rich-text effect line for a patron: a signed value, followed by a HyperText link and
 * an icon quad naming the affected stat. The overloads resolve the relationship value from a
 * district or a patron for a given candidate, then pick a formatter by patron type. The class also
 * maps a type name string to a PatronType.
 */
using Common;

namespace Game
{
	public static class PatronUtils
	{
		/// <summary>
		/// Indexed by relationship level minus one, so it covers levels 1 to 10; for example, level
		/// 3 gives +1.
		/// </summary>
		private static readonly string[] COMMAND_POINTS_PENALTIES_PER_LEVEL = new string[]
		{
			"+2",
			"+2",
			"+1",
			"+1",
			"+0",
			"+0",
			"-1",
			"-1",
			"-2",
			"-2"
		};

		public static string ResolveEffectText(DistrictViewModel district, PatronType type, string candidateId)
		{
			PatronViewModel patron = district.FindPatronByType(type);
			return ResolveEffectText(patron, candidateId);
		}

		public static string ResolveEffectText(PatronViewModel patron, string candidateId)
		{
			int relationshipValue = patron.FindRelationship(candidateId).Value;
			return ResolveEffectText(patron.Type, relationshipValue);
		}

		public static string ResolveEffectText(PatronType type, int relationshipValue)
		{
			switch (type)
			{
				case PatronType.Funds: return ResolveFundsEffectText(relationshipValue);
				case PatronType.Influence: return ResolveInfluenceEffectText(relationshipValue);
				case PatronType.Popularity: return ResolvePopularityEffectText(relationshipValue);
				default:
					// An unknown type fails the assertion and yields null text.
					Assertion.Assert(false, "Can't resolve text for " + type);
					return null;
			}
		}

		private static string ResolveFundsEffectText(int value)
		{
			float effect = PatronViewModel.ResolveRaiseFundsEffect(value);
			return TextUtils.ToSignedPercentText(effect) + " <a name=\"AvailableFunds\"><quad class=\"raisefunds\" /></a>";
		}

		private static string ResolveInfluenceEffectText(int value)
		{
			int level = PatronViewModel.ResolveRelationshipLevel(value);
			// The level comes from PatronViewModel, and any level outside 1 to 10 would index
			// outside the table.
			return COMMAND_POINTS_PENALTIES_PER_LEVEL[level - 1] + " <a name=\"CommandPointsCost\"><quad class=\"commandcost\" /></a>";
		}

		private static string ResolvePopularityEffectText(int value)
		{
			float effect = PatronViewModel.ResolveReputationEffect(value);
			return TextUtils.ToSignedPercentText(effect) + " <a name=\"CandidateBonus/CampaignResult\"><quad class=\"campaign\" /></a>";
		}

		public static PatronType ConvertToPatronType(string text)
		{
			switch (text)
			{
				case "Funds":
					return PatronType.Funds;
				case "Influence":
					return PatronType.Influence;
				case "Popularity":
					return PatronType.Popularity;
				default:
					// An unknown string fails the assertion and falls back to Popularity.
					Assertion.Assert(false, "Can't convert to PatronType: " + text);
					return PatronType.Popularity;
			}
		}

	}
}
