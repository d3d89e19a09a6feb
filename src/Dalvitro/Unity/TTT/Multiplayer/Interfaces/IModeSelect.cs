/*
 * Mode selection view, shown for direct access and animated out with an optional Action.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
  public interface IModeSelect : IView, IDisposable
  {
    void AnimateOut(Action oc = null);

    void DisplayForDirectAccess(Action oc);
  }
}
