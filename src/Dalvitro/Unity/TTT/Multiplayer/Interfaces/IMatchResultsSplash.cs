/*
 * Disposable results splash whose AnimateOut takes an optional Action.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IMatchResultsSplash : IView, IDisposable
    {
        void AnimateOut(Action oc = null);
    }
}
