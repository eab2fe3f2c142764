using System.Collections.Generic;

namespace Common.Utils
{
	// Picks an item with a chance proportional to its weight.
	public class Roulette<T>
	{
		private readonly List<T> items = new List<T>();
		private readonly List<float> weights = new List<float>();
		private float totalWeight;

		public void Clear()
		{
			items.Clear();
			weights.Clear();
			totalWeight = 0;
		}

		public void Add(T item, float weight)
		{
			items.Add(item);
			weights.Add(weight);
			totalWeight += weight;
		}

		public T SelectRandom()
		{
			Assertion.Assert(items.Count > 0);
			float roll = UnityEngine.Random.Range(0, totalWeight);
			for(int i = 0; i < items.Count; ++i) {
				roll -= weights[i];
				if(roll < 0) {
					return items[i];
				}
			}
			// A roll of exactly the total weight lands on the last item.
			return items[items.Count - 1];
		}
	}
}
