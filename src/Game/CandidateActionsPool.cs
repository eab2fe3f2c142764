/*
 * Parses the candidate action list from a serialized XML asset in Awake and serves it through two
 * query resolvers, one for all entries and one for a random entry. The resolvers are registered
 * after parsing, so queries made after this Awake find a filled map. OnDestroy removes both
 * resolvers.
 */
using UnityEngine;
using I2.Loc;
using Common.Xml;
using Common;
using Common.Query;

namespace Game {
	public class CandidateActionsPool : MonoBehaviour {
		#region private constants
		private const string ENTRY = "Entry";

		private const string ID = "id";
		private const string DISPLAY_LABEL = "displayLabel";
		private const string DESCRIPTION = "description";
		#endregion

		#region private properties
		[SerializeField]
		private TextAsset actionsXml;

		private ListDictionary<string, CandidateActionEntry> entryMap;
		#endregion

		#region private methods
		private void Awake() {
			Assertion.Assert(actionsXml != null);

			entryMap = new ListDictionary<string, CandidateActionEntry>();

			Parse();

			QuerySystem.RegisterResolver(
							QueryKeys.GET_CANDIDATE_ACTION_ENTRIES,
							(request, result) => {
								result.Set(entryMap.Values);
							}
						);

			QuerySystem.RegisterResolver(
							QueryKeys.GET_RANDOM_CANDIDATE_ACTION_ENTRY,
							(request, result) => {
								// The range excludes Count, so any stored index can be picked.
								int index = UnityEngine.Random.Range(0, entryMap.Count);
								result.Set(entryMap.GetAt(index));
							}
						);
		}

		private void OnDestroy() {
			QuerySystem.RemoveResolver(QueryKeys.GET_CANDIDATE_ACTION_ENTRIES);
			QuerySystem.RemoveResolver(QueryKeys.GET_RANDOM_CANDIDATE_ACTION_ENTRY);
		}

		private void Parse() {
			SimpleXmlReader reader = new SimpleXmlReader();
			SimpleXmlNode root = reader.Read(actionsXml.text);

			// Entries are read only from the first node with the CANDIDATE_ACTIONS tag. Children
			// with any other tag are skipped.
			SimpleXmlNode body = root.FindFirstNodeInChildren(XmlSetIds.CANDIDATE_ACTIONS);

			for(int i = 0; i < body.Children.Count; ++i) {
				SimpleXmlNode node = body.Children[i];

				if(ENTRY.Equals(node.TagName)) {
					CandidateActionEntry entry = ParseEntry(node);

					// Entries are keyed by their id attribute, the same id used for sprite lookup
					// and selection.
					entryMap.Add(entry.Id, entry);
				}
			}
		}

		private static CandidateActionEntry ParseEntry(SimpleXmlNode node) {
			// Each Entry node supplies three attributes: id, displayLabel and description.
			string id = node.GetAttribute(ID);
			string displayLabel = node.GetAttribute(DISPLAY_LABEL);
			string description = node.GetAttribute(DESCRIPTION);

			return new CandidateActionEntry(id, displayLabel, description);
		}
		#endregion
	}
}
