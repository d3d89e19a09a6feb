/*
 * Disposable multiplayer event started with Start; ISession holds one through SetEvent.
 */
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IMultiplayerEvent : IDisposable
    {
        void Start();
    }
}
