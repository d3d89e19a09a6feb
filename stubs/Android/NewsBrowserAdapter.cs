// Stands in for the Java side of the Android plugin: there is no browser, so the news page reports it was not shown.
namespace AndroidPlugins
{
	public class NewsBrowserAdapter
	{
		public static void Display(string url)
		{
			UnityPlayer.UnitySendMessage("NativeCallbackHandler", "Call", "NewsBrowserComplete|0");
		}
	}
}
