/*
 * Disposable main menu message that can be displayed and hidden.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
  public interface IMainMessage : IDisposable
  {
    void Display();

    void Hide();
  }
}
