/*
 * Implements VT and IDisposable with empty methods. Event AB is declared but never raised here.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WT : VT, IDisposable
    {
        public WT() { }

        public void Dispose() { }
        public event Action AB;
        public void GB() { }
        public void HB() { }
        public void IB() { }
        public void JB(float value) { }
        public void KB() { }
    }
}
