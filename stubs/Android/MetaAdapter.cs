// Stands in for the Java side of the Android plugin: the app's version and its log are those of this program.
using System;
using System.Reflection;

namespace AndroidPlugins
{
	public class MetaAdapter
	{
		public static string GetVersionName()
		{
			return (Assembly.GetEntryAssembly() ?? typeof(MetaAdapter).Assembly).GetName().Version.ToString();
		}

		public static void LogInfo(string message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(string message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(string message)
		{
			Console.Error.WriteLine("Error: " + message);
		}
	}
}
