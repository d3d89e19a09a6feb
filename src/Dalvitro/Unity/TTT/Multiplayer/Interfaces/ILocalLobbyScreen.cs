/*
 * Local lobby screen whose dialogue animates out, with an optional Action defaulting to null.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface ILocalLobbyScreen : ILobbyScreen, IView, IDisposable
    {
        void AnimateDialogueOut(Action oc = null);
    }
}
