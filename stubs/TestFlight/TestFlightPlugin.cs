// Stand-in for the TestFlight SDK plug-in: checkpoints print.
using System;

public static class TestFlightPlugin
{
	public static void PassCheckpoint(string checkpoint)
	{
		Console.WriteLine("[testflight] checkpoint " + checkpoint);
	}
}
