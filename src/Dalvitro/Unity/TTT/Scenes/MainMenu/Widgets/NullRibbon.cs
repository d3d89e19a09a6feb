/*
 * Ribbon whose Display, Hide and Dispose do nothing; Hide never calls its callback.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets {
  public class NullRibbon : IRibbon {
    public void Display() {}
    public void Hide(System.Action oc = null) {}
    public void Dispose() {}
  }
}
