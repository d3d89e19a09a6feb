// Stands in for the Java side of the Android plugin: exiting the app ends the player loop.
namespace AndroidPlugins
{
	public class GeneralAdapter
	{
		public static void ExitApp()
		{
			UnityEngine.Application.Quit();
		}
	}
}
