/*
 * Disposable ribbon that displays, and hides with an optional Action.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets
{
  public interface IRibbon : IDisposable
  {
    void Display();

    void Hide(Action oc = null);
  }
}
