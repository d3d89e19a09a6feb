/*
 * Holds static string fields, which stay null until assigned, and the aspect-ratio categories that
 * Resolutions chooses from.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public static class Constants
	{
		public static class Constant
		{
			public static string Value;
		}
	}

	public static class ObfuscationSettings
	{
		public static string Renaming;
	}

	public enum AspectRatio
	{
		Standard,
		IPad,
		Widescreen,
	}
}
