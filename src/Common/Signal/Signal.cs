/*
 * A named event that carries one shared table of parameters and calls its listeners in the order
 * they were added. Senders clear and fill the parameters and then dispatch; each listener receives
 * the signal itself and reads the parameters from it.
 */
using System.Collections.Generic;

namespace Common.Signal
{
	public delegate void SignalListener(ISignalParameters parameters);

	// Parameters stay until ClearParameters, so callers clear them before adding new ones.
	public class Signal : ISignalParameters
	{
		private readonly string name;
		private readonly List<SignalListener> listeners = new List<SignalListener>();
		private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public Signal(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public void AddListener(SignalListener listener)
		{
			// A listener already present is skipped, so it runs once per dispatch however often it
			// is added.
			if(!listeners.Contains(listener)) {
				listeners.Add(listener);
			}
		}

		public void RemoveListener(SignalListener listener)
		{
			listeners.Remove(listener);
		}

		public void RemoveAllListeners()
		{
			listeners.Clear();
		}

		public void AddParameter(string key, object value)
		{
			// A key added again replaces the earlier value.
			parameters[key] = value;
		}

		public void ClearParameters()
		{
			parameters.Clear();
		}

		public void Dispatch()
		{
			// A snapshot, so listeners may add or remove listeners while it runs.
			foreach(SignalListener listener in listeners.ToArray()) {
				listener(this);
			}
		}

		public object GetParameter(string key)
		{
			object value;
			parameters.TryGetValue(key, out value);
			return value;
		}

		public bool HasParameter(string key)
		{
			return parameters.ContainsKey(key);
		}
	}
}
