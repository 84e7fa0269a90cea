// Stand-in for the Adjust attribution SDK: tracked events and revenue print.
using System;
using System.Globalization;

public static class Adjust
{
	public static void trackEvent(string eventToken)
	{
		Console.WriteLine("[adjust] event " + eventToken);
	}

	public static void trackRevenue(double amount, string eventToken)
	{
		Console.WriteLine("[adjust] revenue " + amount.ToString(CultureInfo.InvariantCulture) + " " + eventToken);
	}
}
