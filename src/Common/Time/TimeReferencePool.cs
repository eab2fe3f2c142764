using System.Collections.Generic;

namespace Common.Time
{
	public class TimeReferencePool
	{
		private static TimeReferencePool instance;

		private readonly Dictionary<string, TimeReference> references = new Dictionary<string, TimeReference>();

		public static TimeReferencePool GetInstance()
		{
			return instance ?? (instance = new TimeReferencePool());
		}

		// Gives an existing reference of that name, so timers made before it was added run on it.
		public TimeReference Add(string name)
		{
			TimeReference reference;
			if(!references.TryGetValue(name, out reference)) {
				reference = new TimeReference();
				references[name] = reference;
			}
			return reference;
		}

		public TimeReference Get(string name)
		{
			return Add(name);
		}
	}
}
