/*
 * Host's selection screen; it exposes guest-screen data, which is serialisable, and switches to
 * waiting for player two.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventSelectHostScreen : IView, IDisposable
    {
        IEventSelectGuestScreenData ScreenData { get; }

        void WaitingForPlayer2();
    }
}
