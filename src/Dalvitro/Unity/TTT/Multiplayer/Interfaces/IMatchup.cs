/*
 * Disposable matchup view whose AnimateOut takes an optional Action.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IMatchup : IView, IDisposable
    {
        void AnimateOut(Action oc = null);
    }
}
