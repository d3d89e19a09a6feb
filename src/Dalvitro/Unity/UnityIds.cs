/*
 * Shared string identifiers, such as the name used for the GUI camera.
 */
namespace Dalvitro.Unity
{
	public static class UnityIds
	{
		public static class Common
		{
			public const string GuiCamera = "GuiCamera";
		}
	}
}
