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

		/// <summary>
		/// Gives the existing reference of that name if there is one, so timers made before it was
		/// added keep running on it.
		/// </summary>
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
