// Stands in for the Java side of the Android plugin: this machine has no mail app to open.
namespace AndroidPlugins
{
	public class CommsAdapter
	{
		public static void SendEmail(string to, string subject, string body)
		{
		}
	}
}
