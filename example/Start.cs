using System;

namespace Example
{
	/// <summary>
	/// The start: builds the main scene, then runs the typed commands read from the input until
	/// the game quits or the input ends.
	/// </summary>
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
