/*
 * Holds back-navigation handlers: Push adds one, Pop and EnsureNot take one away, and Reset clears
 * them; the listener is disposable.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces
{
    // ReSharper disable MemberCanBeInternal
    public interface INativeBackListener : IDisposable
    {
        void EnsureNot(Action handler);

        void Pop(Action handler);

        void Push(Action handler);

        void Reset();
    }
    // ReSharper restore MemberCanBeInternal
}
