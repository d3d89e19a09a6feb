/*
 * Supplies a main menu message through Get.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
  public interface IMainMessageProvider
  {
    IMainMessage Get();
  }
}
