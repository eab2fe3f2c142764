/*
 * Data holders for districts. Each value is set once in a constructor and exposed read-only,
 * except SoundSignalOnSelect, which has a public setter. ReputationData has no members.
 */
namespace Game
{
	public class DistrictStaticData
	{
		// The sound signal played when the district is picked out, if it has one.
		public string SoundSignalOnSelect { get; set; }
	}

	public class ReputationData
	{
	}

	public class ConcernData
	{
		private readonly string name;
		private readonly int value;

		public ConcernData(string name, int value)
		{
			this.name = name;
			this.value = value;
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public int Value
		{
			get
			{
				return value;
			}
		}
	}

	public class RelationshipData
	{
		private readonly int value;

		public RelationshipData(int value)
		{
			this.value = value;
		}

		public int Value
		{
			get
			{
				return value;
			}
		}
	}

	public class DifficultyData
	{
		/// <summary>
		/// Filled from the opponentPatronRatio attribute of the difficulty XML.
		/// </summary>
		private readonly float opponentPatronRatio;

		public DifficultyData(float opponentPatronRatio)
		{
			this.opponentPatronRatio = opponentPatronRatio;
		}

		public float OpponentPatronRatio
		{
			get
			{
				return opponentPatronRatio;
			}
		}
	}
}
