using System;
using System.Collections;
using UnityEngine;

namespace Game
{
	// The title card shown before the count, for a while, then gone.
	public class GraphicIntermission : MonoBehaviour
	{
		[SerializeField]
		private GameObject root;
		[SerializeField]
		private float duration = 1.0f;

		public void Play(Action onFinish)
		{
			root.SetActive(true);
			StartCoroutine(Finish(onFinish));
		}

		private IEnumerator Finish(Action onFinish)
		{
			yield return new WaitForSeconds(duration);
			root.SetActive(false);
			onFinish();
		}
	}
}
