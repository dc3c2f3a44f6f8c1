using System;
using UnityEngine;

namespace Host
{
	/// <summary>Plays the game from standard input: one button name, Escape or Field=text a line.</summary>
	public static class Program
	{
		/// <summary>Starts the game, prints each screen, and stops at the end of input or when the game quits.</summary>
		public static void Main()
		{
			var game = new Game();
			Console.WriteLine(game.Screen());
			string line;
			while (!StandIn.QuitRequested && (line = Console.ReadLine()) != null)
			{
				if ((line = line.Trim()).Length == 0)
				{
					continue;
				}
				Console.WriteLine("> " + line);
				try
				{
					game.Do(line);
				}
				catch (ArgumentException ex)
				{
					Console.WriteLine(ex.Message);
				}
				Console.WriteLine(game.Screen());
			}
		}
	}
}
