using System.Collections.Generic;

using Common;

namespace Game
{
	// Recyclable things kept by id, each recycled when its id is told.
	public class RecyclingContainer
	{
		private readonly Dictionary<string, IRecyclable> items = new Dictionary<string, IRecyclable>();

		public void Add(string id, IRecyclable item)
		{
			items[id] = item;
		}

		public void Recycle(string id)
		{
			IRecyclable item;
			if (items.TryGetValue(id, out item))
			{
				items.Remove(id);
				item.Recycle();
			}
		}
	}
}
