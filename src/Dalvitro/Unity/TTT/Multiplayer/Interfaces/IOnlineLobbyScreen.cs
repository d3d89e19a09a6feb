/*
 * Online lobby screen with an extra path that prepares and displays it in response to an
 * invitation.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IOnlineLobbyScreen : ILobbyScreen, IView, IDisposable
    {
        void PrepareAndDisplayInResponseToInvitation(Action oc);
    }
}
