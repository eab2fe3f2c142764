using System;
using System.Linq;

namespace Example
{
	public static class Start
	{
		public static int Main()
		{
			// The statistics that the game sends at the end of a campaign, as the collector receives them.
			StatisticsCollector.Instance.Received += form => Console.WriteLine("statistics received: " + string.Join(", ", form.Select(field => field.Key + "=" + field.Value)));
			MainScene.Build();
			TypedInput input = new TypedInput();
			Console.Write(input.Run("look"));
			string line;
			while (!input.Quit && (line = Console.ReadLine()) != null) {
				Console.Write(input.Run(line));
			}
			return 0;
		}
	}
}
