using UnityEngine;

namespace Game
{
	// Makes its object throb in size while playing, to draw the eye.
	public class WobbleScale : MonoBehaviour
	{
		[SerializeField]
		private float amplitude = 0.1f;

		[SerializeField]
		private float speed = 10;

		private bool playing;

		public void Play()
		{
			playing = true;
		}

		public void Stop()
		{
			playing = false;
			transform.localScale = new Vector3(1, 1, 1);
		}

		private void Update()
		{
			if (playing)
			{
				float scale = 1 + amplitude * Mathf.Sin(Time.time * speed);
				transform.localScale = new Vector3(scale, scale, scale);
			}
		}
	}
}
