/*
 * Accepts actions through Add and is itself disposed through IDisposable.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IDisposalHub : IDisposable
    {
        void Add(Action action);
    }
}
