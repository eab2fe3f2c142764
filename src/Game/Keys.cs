/*
 * String constants that name query ids, query and signal parameter keys, context, engine and XML
 * set ids. Callers that share these names look up the same resolvers, signal parameters and data
 * sets.
 */
namespace Game
{
	public static class QueryKeys
	{
		public const string GET_ACTION_SPRITE = "GetActionSprite";
		public const string GET_BONUS_SET = "GetBonusSet";
		public const string GET_CANDIDATE_ACTION_ENTRIES = "GetCandidateActionEntries";
		public const string GET_RANDOM_CANDIDATE_ACTION_ENTRY = "GetRandomCandidateActionEntry";
	}

	public static class QueryParameterKeys
	{
		public const string DISTRICT_ID = "DistrictId";
		public const string NAME = "Name";
	}

	public static class SignalParameterKeys
	{
		public const string ACTION = "Action";
		public const string BONUS_ENTRY_DATA = "BonusEntryData";
		public const string INDEX = "Index";
		public const string STAFF_TOKEN_VIEW_REQUESTER = "StaffTokenViewRequester";
		public const string VALUE = "Value";
	}

	public static class ContextKeys
	{
		public const string TRAITS = "Traits";
	}

	public static class EngineKeys
	{
		public const string WORLD_TIME = "WorldTime";
	}

	public static class XmlSetIds
	{
		public const string CANDIDATE_ACTIONS = "CandidateActions";
	}
}
