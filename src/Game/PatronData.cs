/*
 * Describes one patron: a name, an avatar id, a PatronType and a list of relationship values.
 * Relationships are stored in the order they are added. The first and second are read back as the
 * first and second candidate's relationship, or null when fewer exist. Convert maps the exact,
 * case-sensitive texts Funds, Influence and Popularity to PatronType.
 */
using Common;
using System.Collections.Generic;

namespace Game
{
	public class PatronData
	{
		private const string FUNDS = "Funds"; 
		private const string INFLUENCE = "Influence"; 
		private const string POPULARITY = "Popularity"; 
		private readonly string name;
		private readonly string avatarId;
		private readonly PatronType patronType;
		private readonly List<RelationshipData> relationships;

		public PatronData (string name, string avatarId, PatronType patronType)
		{
			this.name = name;
			this.avatarId = avatarId;
			this.patronType = patronType;
			relationships = new List<RelationshipData> ();
		}

		public string Name {
			get {
				return name;
			}
		}

		public string AvatarId {
			get {
				return avatarId;
			}
		}

		public PatronType Type
		{
			get
			{
				return patronType;
			}
		}

		public void AddRelationship(int value)
		{
			RelationshipData relationship = new RelationshipData (value);
			relationships.Add(relationship);
		}

	    public RelationshipData FirstCandidateRelationship
	    {
			get
			{
				if (relationships.Count >= 1)
				{
					return relationships[0];
				}
				return null;
			}
		}
		
	    public RelationshipData SecondCandidateRelationship
	    {
			get
			{
				if (relationships.Count >= 2)
				{
					return relationships[1];
				}
				return null; 
			}
		}

		public static PatronType Convert(string text)
		{
			switch (text)
			{
			case FUNDS:
				return PatronType.Funds;

			case INFLUENCE:
				return PatronType.Influence;

			case POPULARITY:
				return PatronType.Popularity;

			default:
				// Any other text fails the assertion and, if execution continues, falls back to
				// Funds.
				Common.Assertion.Assert(false, "Can't convert to PatronType: " + text);
				return PatronType.Funds;
			}
		}
	}
}
