using System.Collections.Generic;

namespace Game
{
	/// <summary>
	/// A stack of named input layers; the layer on top takes the input. Layers are pushed and
	/// popped in pairs under the same name.
	/// </summary>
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
