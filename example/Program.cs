// The host's part of the game: loads the first scene, runs the frame loop and takes typed commands.
// Usage: dotnet run --project example [data-folder]
using System;

namespace LogoMania.Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var host = new Host(Console.Out);
			host.Start(args.Length > 0 ? args[0] : "data");
			Console.WriteLine("Commands: look, click NAME, key escape, wait SECONDS, choose TEXT, select NAME VALUE, quit");
			string line;
			while (!host.Quit && (line = Console.ReadLine()) != null)
			{
				if (line.Trim().Length == 0) continue;
				Console.WriteLine("> " + line.Trim());
				host.Execute(line.Trim());
			}
			return 0;
		}
	}
}
