/*
 * Guest-side selection screen. It is refreshed with serialisable screen data and reports the data
 * Type it expects. It can also be marked ready to start or animated out.
 */
using Dalvitro.Unity.TTT.Interfaces.Ui;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventSelectGuestScreen : IView, IDisposable
    {
        System.Type DataType { get; }
        void AnimateOut(Action oc);
        void ReadyToStart();
        void Update(IEventSelectGuestScreenData data);
    }
}
