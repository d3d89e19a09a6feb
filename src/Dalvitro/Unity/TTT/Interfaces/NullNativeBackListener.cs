/*
 * Back-button listener that keeps no handler stack: Push, Pop, EnsureNot and Reset ignore their
 * handlers, so no back handler is ever called.
 */
using System;
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces
{
    public class NullNativeBackListener : INativeBackListener
    {
        public void Dispose()
        {
        }

        public void EnsureNot(Action handler)
        {
        }

        public void Pop(Action handler)
        {
        }

        public void Push(Action handler)
        {
        }

        public void Reset()
        {
        }
    }
}
