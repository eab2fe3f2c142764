/*
 * Supplies the data of the game's first and second candidates.
 */
namespace Game
{
	public interface ICandidateDataSource
	{
		CandidateData GetCandidate1();

		CandidateData GetCandidate2();
	}
}
