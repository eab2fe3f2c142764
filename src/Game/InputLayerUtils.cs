using System.Collections.Generic;

namespace Game
{
	// A stack of named input layers, pushed and popped in pairs under the same name.
	public static class InputLayerUtils
	{
		private static readonly Stack<string> layers = new Stack<string>();

		public static void PushInputLayer(string layerName)
		{
			layers.Push(layerName);
		}

		public static void PopInputLayer(string layerName)
		{
			Assertion.Assert(layers.Count > 0 && layers.Peek() == layerName);
			layers.Pop();
		}
	}
}
