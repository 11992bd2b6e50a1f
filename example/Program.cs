// The example player's start: dotnet run --project example [-- SCENE], then one command a line.
using System;

static class Program
{
	static void Main (string[] args)
	{
		Player player = new Player (Console.Out);
		player.Start (args.Length > 0 ? args [0] : "MenuPage");
		string line;
		while (!player.Ended && (line = Console.ReadLine ()) != null && line.Trim () != "quit")
			player.Run (line);
	}
}
