/*
 * Hands out a fresh NullMainMessage on each call to Get.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
	public class NullMainMessageProvider :
		IMainMessageProvider
	{
		public IMainMessage Get()
		{
			return new NullMainMessage();
		}
	}
}
