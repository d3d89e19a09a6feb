#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.QuickGame
{
    /// <summary>
    /// Quick game view that animates out, launches the profile, signals ready to play, and
    /// refreshes arena and difficulty.
    /// </summary>
    public interface IQuickGameVPresentable : IPresentable, IView, IDisposable
    {
        void AnimateOut(Action oc);
        void LaunchProfile();
        void ReadyToPlay(Action oc);
        void UpdateArena();
        void UpdateDifficulty();
    }
}
