/*
 * Multiplayer menu view that can be shown for direct access, either as the menu or as its online
 * lobby, and animated out.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
  public interface IMenu : IView, IDisposable
  {
    void AnimateOut(Action oc);

    void DisplayForDirectAccess(Action oc);

    void DisplayOnlineLobbyForDirectAccess(Action oc);
  }
}
