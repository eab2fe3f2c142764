using System;

namespace Example
{
	public static class Start
	{
		public static int Main()
		{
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
