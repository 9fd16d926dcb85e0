// The start's console entry: dotnet run --project stubs/Player -- [--lang esp|eng] [--screen WxH] [--data DIR] [--scene NAME]
// then one command a line on standard input.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		Player player;
		try { player = new Player(true, args); }
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			return 2;
		}
		string line;
		while (!player.Quit && (line = Console.ReadLine()) != null) player.Run(line);
		return 0;
	}
}
