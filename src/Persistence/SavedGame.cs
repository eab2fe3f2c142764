/*
 * Writes a whole game to an XML file per named slot and reads it back. A single XmlSerializer
 * built for SavedGame also covers every nested class. Scalar fields become XML attributes, lists
 * become child elements, and XmlType gives each class a short element name. These classes hold
 * only data; PersistenceManagerController fills them from the view models and copies them back.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using UnityEngine;

namespace Persistence
{
	// A saved game as its slot's file holds it: the setup's choices, both candidates with their staff, each district of the map and the day.
	public class SavedGame
	{
		private const string FOLDER = "Saves";
		private const string EXTENSION = ".xml";

		/// <summary>
		/// Building an XmlSerializer is costly, so one instance is made once and reused for every
		/// read and write.
		/// </summary>
		private static readonly XmlSerializer SERIALIZER = new XmlSerializer(typeof(SavedGame));

		[XmlAttribute]
		public string DistrictSet;
		[XmlAttribute]
		public string Difficulty;
		[XmlAttribute]
		public string OpponentType;
		[XmlAttribute]
		public string OpponentAction;
		[XmlAttribute]
		public string CurrentCandidate;
		[XmlAttribute]
		public int DayCount;
		[XmlAttribute]
		public int TotalDays;

		/// <summary>
		/// The lists start empty rather than null, so a fresh save can be filled with Add and
		/// reading fills them in place.
		/// </summary>
		public List<SavedCandidate> Candidates = new List<SavedCandidate>();
		public List<SavedDistrict> Districts = new List<SavedDistrict>();

		// One file a slot, named for the slot, in the saves folder of the persistent data folder.
		public static string PathOf(string slot)
		{
			// Slot "auto" maps to the file auto.xml inside Saves under
			// Application.persistentDataPath.
			return Path.Combine(Application.persistentDataPath, FOLDER, slot + EXTENSION);
		}

		public static bool Exists(string slot)
		{
			// A null or empty slot counts as absent without the file system being touched.
			return !string.IsNullOrEmpty(slot) && File.Exists(PathOf(slot));
		}

		// The slots holding a saved game, by name.
		public static List<string> SavedSlots()
		{
			List<string> slots = new List<string>();
			string folder = Path.Combine(Application.persistentDataPath, FOLDER);
			if (Directory.Exists(folder))
			{
				// Only .xml files are listed, and each name drops the extension, so each name
				// SavedSlots returns gives back its file through PathOf.
				foreach (string file in Directory.GetFiles(folder, "*" + EXTENSION))
				{
					slots.Add(Path.GetFileNameWithoutExtension(file));
				}
			}
			// Ordinal order compares character codes, so "B" comes before "a".
			slots.Sort(string.CompareOrdinal);
			return slots;
		}

		public void Write(string slot)
		{
			string path = PathOf(slot);
			// CreateDirectory makes the folder on the first save and does nothing once the folder
			// exists.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			// StreamWriter truncates an existing file, so saving to a used slot replaces its game.
			using (StreamWriter writer = new StreamWriter(path))
			{
				SERIALIZER.Serialize(writer, this);
			}
		}

		public static SavedGame Read(string slot)
		{
			// StreamReader throws when the slot's file is missing; Exists can be checked first.
			using (StreamReader reader = new StreamReader(PathOf(slot)))
			{
				return (SavedGame)SERIALIZER.Deserialize(reader);
			}
		}
	}

	[XmlType("Candidate")]
	public class SavedCandidate
	{
		[XmlAttribute]
		public string Id;
		[XmlAttribute]
		public string Name;
		[XmlAttribute]
		public string CharacterId;
		[XmlAttribute]
		public string UniqueAction;
		[XmlAttribute]
		public string StartingDistrict;
		[XmlAttribute]
		public int StartingMoney;
		[XmlAttribute]
		public int Money;
		[XmlAttribute]
		public int Expenditures;
		[XmlAttribute]
		public int RaiseFundsAmount;
		[XmlAttribute]
		public int CommandPoints;
		[XmlAttribute]
		public int CorruptionPoints;
		[XmlAttribute]
		public int ScandalousActionCount;
		[XmlAttribute]
		public int ScandalThreshold;
		[XmlAttribute]
		public int ReplaceStaffCount;

		/// <summary>
		/// Each bonus id is written as its own Bonus element inside Bonuses.
		/// </summary>
		[XmlArrayItem("Bonus")]
		public List<string> Bonuses = new List<string>();
		public List<SavedValue> Issues = new List<SavedValue>();
		public List<SavedStaff> Staff = new List<SavedStaff>();
	}

	[XmlType("Staff")]
	public class SavedStaff
	{
		[XmlAttribute]
		public string Name;
		/// <summary>
		/// An enum attribute is written as the member's name, so reading needs that name to still
		/// exist in StaffType.
		/// </summary>
		[XmlAttribute]
		public StaffType Type;
		[XmlAttribute]
		public string Avatar;
		[XmlAttribute]
		public string CharacterAvatar;
		[XmlAttribute]
		public int Loyalty;
		[XmlAttribute]
		public string CurrentDistrict;
		[XmlAttribute]
		public bool SalaryPaid;
		[XmlAttribute]
		public int MoveCount;
		[XmlAttribute]
		public int ActionCount;
		[XmlAttribute]
		public int TerrorCount;
		[XmlAttribute]
		public bool Terrorized;
		[XmlAttribute]
		public int DisableCount;
		[XmlAttribute]
		public bool Disabled;
		[XmlAttribute]
		public int ActionTurnsCount;
	}

	[XmlType("District")]
	public class SavedDistrict
	{
		[XmlAttribute]
		public string Id;
		[XmlAttribute]
		public int Population;
		[XmlAttribute]
		public bool Blocked;
		[XmlAttribute]
		public string BlockedBy;
		[XmlAttribute]
		public int BlockedCount;

		public List<SavedValue> Concerns = new List<SavedValue>();
		public List<SavedPatron> Patrons = new List<SavedPatron>();
		public List<SavedValue> Reputations = new List<SavedValue>();
		public List<SavedValue> ActionCounts = new List<SavedValue>();
		public List<SavedScandal> Scandals = new List<SavedScandal>();
		public List<SavedFunds> Funds = new List<SavedFunds>();
		public List<SavedPenalty> Penalties = new List<SavedPenalty>();
	}

	// A value known by a name: an issue's or a concern's, or a candidate's reputation, relationship or count by its id.
	[XmlType("Value")]
	public class SavedValue
	{
		[XmlAttribute]
		public string Name;
		[XmlAttribute]
		public int Value;

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create instances when reading.
		/// </summary>
		public SavedValue()
		{
		}

		public SavedValue(string name, int value)
		{
			Name = name;
			Value = value;
		}
	}

	[XmlType("Patron")]
	public class SavedPatron
	{
		[XmlAttribute]
		public string Name;

		/// <summary>
		/// Each relationship is keyed by candidate id in Name, with its value.
		/// </summary>
		public List<SavedValue> Relationships = new List<SavedValue>();
	}

	[XmlType("Scandal")]
	public class SavedScandal
	{
		[XmlAttribute]
		public string CandidateId;
		[XmlAttribute]
		public int TokenCount;
		[XmlAttribute]
		public int UncheckedCount;
		[XmlAttribute]
		public int DisplayCount;
	}

	[XmlType("Funds")]
	public class SavedFunds
	{
		[XmlAttribute]
		public string CandidateId;
		[XmlAttribute]
		public int Limit;
		[XmlAttribute]
		public int Available;
	}

	[XmlType("Penalty")]
	public class SavedPenalty
	{
		[XmlAttribute]
		public string CandidateId;
		[XmlAttribute]
		public int CommandPenalty;
		[XmlAttribute]
		public int ReputationDeducted;
		[XmlAttribute]
		public int RelationshipDeducted;
		[XmlAttribute]
		public int ScandalLevel;
	}
}
