using UnityEngine;

namespace Game
{
	// A building of a district on the map that plays its animation now and then.
	public class DistrictStructure : MonoBehaviour
	{
		[SerializeField]
		private Animator animator;

		private bool animating;

		public bool IsAnimating()
		{
			return animating;
		}

		public void Play()
		{
			animating = true;
			animator.SetTrigger("Play");
		}

		public void Stop()
		{
			animating = false;
			animator.SetTrigger("Stop");
		}
	}
}
