namespace Game
{
	// A district's count: each candidate keeps its voters; the undecided split in five parts, one a factor they weigh (reputation, patrons, platform, fewer scandals, most acts), each to the candidate who leads in it and halved when neither does; what does not divide stays undecided.
	public class DistrictVotingHandler
	{
		private const int FACTORS = 5;

		public DistrictVotingHandler(DistrictViewModel district, CandidateViewModel candidate1, CandidateViewModel candidate2)
		{
			District = district;
			int undecided = district.UndecidedVoterCount;
			int part = undecided / FACTORS;
			DistrictIslandView island = CoreUtils.GetDistrictIslandView(district.Identifier);
			int leads1 = island.GetUndecidedScore(candidate1);
			int leads2 = island.GetUndecidedScore(candidate2);
			int tied = FACTORS - leads1 - leads2;
			int won1 = leads1 * part + tied * (part / 2);
			int won2 = leads2 * part + tied * (part / 2);
			Candidate1Votes = district.FindReputation(candidate1.Identifier).Value + won1;
			Candidate2Votes = district.FindReputation(candidate2.Identifier).Value + won2;
			UndecidedVoters = undecided - won1 - won2;
			UndecidedReport = string.Format(LocalizationCenter.GetTranslation("UndecidedReport"), district.LocalizedName,
				won1.AsCommaSeparated(), candidate1.Name, won2.AsCommaSeparated(), candidate2.Name);
		}

		public DistrictViewModel District { get; private set; }

		public int Candidate1Votes { get; private set; }

		public int Candidate2Votes { get; private set; }

		public int UndecidedVoters { get; private set; }

		public string UndecidedReport { get; private set; }
	}
}
