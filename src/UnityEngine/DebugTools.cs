/*
 * Each logging method has an empty body, so its calls produce no output.
 */
namespace UnityEngine
{
	public class DebugTools
	{
		public static void LogError(object message, params object[] args)
		{
		}

		public static void LogWarning(object message, params object[] args)
		{
		}

		public static void Log(object message, params object[] args)
		{
		}
	}
}
