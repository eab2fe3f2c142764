using System.Collections.Concurrent;
using System.Threading;

namespace Common
{
	// One background worker runs the queued commands in order, one at a time.
	public class ThreadedCommandQueue
	{
		private static readonly ThreadedCommandQueue instance = new ThreadedCommandQueue();

		private readonly BlockingCollection<Command> commands = new BlockingCollection<Command>();

		private ThreadedCommandQueue()
		{
			Thread worker = new Thread(Work);
			worker.Name = "ThreadedCommandQueue";
			worker.IsBackground = true;
			worker.Start();
		}

		public static ThreadedCommandQueue Instance
		{
			get
			{
				return instance;
			}
		}

		public void Enqueue(Command command)
		{
			commands.Add(command);
		}

		private void Work()
		{
			foreach (Command command in commands.GetConsumingEnumerable()) {
				// A failing command is logged and the queue goes on with the next one.
				try {
					command.Execute();
				} catch (System.Exception e) {
					UnityEngine.Debug.LogError(e);
				}
			}
		}
	}
}
