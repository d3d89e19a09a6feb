#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu.VersusConfig
{
    /// <summary>
    /// Host's versus configuration view, which can animate out, refresh the arena, and refresh the
    /// bat at an int index.
    /// </summary>
    public interface IVersusConfigHostPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);
        void UpdateArena();
        void UpdateBat(int index);
    }
}
