using System.Collections.Generic;

using UnityEngine;

namespace Common.Signal
{
	// Adds listeners to signals for its object and removes them all when the object goes.
	public class SignalIntegrityHandler : MonoBehaviour
	{
		private readonly List<KeyValuePair<Signal, SignalListener>> listeners = new List<KeyValuePair<Signal, SignalListener>>();

		public void Add(Signal signal, SignalListener listener)
		{
			signal.AddListener(listener);
			listeners.Add(new KeyValuePair<Signal, SignalListener>(signal, listener));
		}

		private void OnDestroy()
		{
			foreach (KeyValuePair<Signal, SignalListener> pair in listeners)
			{
				pair.Key.RemoveListener(pair.Value);
			}
			listeners.Clear();
		}
	}
}
