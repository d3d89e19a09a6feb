/*
 * Disposable result panel that renders itself under a given parent instance.
 */
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Multiplayer.Interfaces
{
    public interface IEventSpecificResult : IDisposable
    {
        void RenderTo(IInstance parent);
    }
}
