/*
 * Shows how one candidate relates to an issue: their avatar, an optional world sprite and the
 * candidate's value for that issue. An isOn overload also tints the value background. The avatar
 * and world image are optional and skipped when unassigned, while issueValueLabel is required.
 */
using UnityEngine.UI;

namespace Game
{
	using UnityEngine;

	internal class CandidateConcernMatchDisplay : MonoBehaviour
	{
		[SerializeField]
		private CandidateAvatarDisplay candidateAvatar;

		[SerializeField]
		private Image worldCharacterImage;

		[SerializeField]
		private Text issueValueLabel;

		[SerializeField]
		private Image issueValueBackground;

		private static Color32 GREEN = new Color32(0, 173, 0, 255);
		private static Color32 GREY = new Color32(105, 105, 105, 255);

		private void Awake ()
		{
			Assertion.AssertNotNull(issueValueLabel);
		}

		public void UpdateDisplay (CandidateViewModel candidate, bool hasIssue, string issueName)
		{
			if (candidateAvatar != null)
			{
				candidateAvatar.UpdateDisplay(candidate);
			}
			if (worldCharacterImage != null)
			{
				worldCharacterImage.sprite = SpritePool.ResolveSprite("GetWorldCharacterSprite", candidate.CharacterAvatar);
			}
			// Runs after the avatar update so that the empty look overrides the themed background
			// and sprite that call just set.
			if (!hasIssue && candidateAvatar != null)
			{
				candidateAvatar.ShowAsEmpty();
			}
			issueValueLabel.text = candidate.GetIssueValue(issueName).ToString();
		}

		public void UpdateDisplay(CandidateViewModel candidate, bool hasIssue, string issueName, bool isOn)
		{
			if (candidateAvatar != null)
			{
				candidateAvatar.UpdateDisplay(candidate, candidate.CharacterAvatar, isOn);
			}
			if (worldCharacterImage != null)
			{
				worldCharacterImage.sprite = SpritePool.ResolveSprite("GetWorldCharacterSprite", candidate.CharacterAvatar);
			}
			if (!hasIssue && candidateAvatar != null)
			{
				candidateAvatar.ShowAsEmpty();
			}
			issueValueLabel.text = candidate.GetIssueValue(issueName).ToString();
			// Green when on; otherwise the same grey that CandidateAvatarDisplay uses for its off
			// state.
			issueValueBackground.color = isOn ? GREEN : GREY;
		}
	}
}
