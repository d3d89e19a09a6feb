/*
 * Implements GU and IDisposable with empty members. Handlers added to event FB are discarded, so
 * it never fires.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HU : GU, IDisposable
    {
        public HU() { }

        public void Dispose() { }
        public event Action FB { add { } remove { } }
        public void GB(float value) { }
        public void HB() { }
        public void IB() { }
    }
}
