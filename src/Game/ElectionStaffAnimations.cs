using UnityEngine;
using UnityEngine.UI;

namespace Game
{
	// A candidate's camp on election night, idle or cheering a district won.
	public class ElectionStaffAnimations : MonoBehaviour
	{
		[SerializeField]
		private Animator animator;
		[SerializeField]
		private Text label;

		public void Prepare(CandidateViewModel candidate)
		{
			label.text = candidate.Name;
			PlayIdle();
		}

		public void PlayCheer()
		{
			animator.SetTrigger("Cheer");
		}

		public void PlayIdle()
		{
			animator.SetTrigger("Idle");
		}
	}
}
