// Stands in for the Java side of the Android plugin: there is no licence server, so every check is refused.
namespace AndroidPlugins
{
	public class LicenceAdapter
	{
		private const int NotLicensed = 3;

		public static void InitialiseFromUnity()
		{
		}

		public static void BeginCheck()
		{
		}

		public static int GetStatus()
		{
			return NotLicensed;
		}
	}
}
