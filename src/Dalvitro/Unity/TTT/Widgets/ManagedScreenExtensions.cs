/*
 * Closes a non-null screen through the shared screen manager and returns it; null passes straight
 * through.
 */
namespace Dalvitro.Unity.TTT.Widgets
{
	public static class ManagedScreenExtensions
	{
		public static IManagedScreen CloseIfNotNull(this IManagedScreen screen)
		{
			if (screen == null)
			{
				return null;
			}
			ScreenManager.Instance.Close(screen);
			return screen;
		}
	}
}
