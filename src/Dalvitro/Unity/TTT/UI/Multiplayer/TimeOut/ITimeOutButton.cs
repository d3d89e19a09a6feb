/*
 * Declares the time-out button as disposable, with no other members.
 */
using System;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
    public interface ITimeOutButton : IDisposable
    {
    }
}
