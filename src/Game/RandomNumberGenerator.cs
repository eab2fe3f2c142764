/*
 * Seeds Unity's global random generator from the hash of a new GUID in Awake, then offers ranges
 * that are shifted by a configured modifier and clamped back into the requested bounds.
 */
using System;

using UnityEngine;

namespace Game
{
	public class RandomNumberGenerator : MonoBehaviour, IRandomNumberGenerator
	{
		[SerializeField]
		private int seed;

		private int modifier;

		private void Awake()
		{
			this.seed = Guid.NewGuid().ToString().GetHashCode();
			UnityEngine.Random.seed = this.seed;
			modifier = GameVariablesQuery.GetInt("RandomNumberGeneratorModifier");
		}

		public float Range(float min, float max)
		{
			float value = UnityEngine.Random.Range(min, max);
			// For example, with a modifier of 2, a draw of 9 in [0, 10] becomes 11 and clamps to
			// 10.
			return Mathf.Clamp(value + modifier, min, max);
		}
		
		public int Range(int min, int max)
		{
			int value = UnityEngine.Random.Range(min, max);
			return Mathf.Clamp(value + modifier, min, max);
		}
		
		public float Value
		{
			get { return UnityEngine.Random.value; }
		}
	}
}
