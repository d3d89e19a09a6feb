// Stands in for the Java side of the Android plugin: the installed package is this program, and there is no store app to open.
using System.Diagnostics;

namespace AndroidPlugins
{
	public class MarketAdapter
	{
		public static string GetPackageName()
		{
			return Process.GetCurrentProcess().ProcessName;
		}

		public static void OpenMarketPlace(string marketUri, string webUrl)
		{
		}
	}
}
