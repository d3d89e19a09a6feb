/*
 * Implements OT and IDisposable with empty members. EB never invokes its callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PT : OT, IDisposable
    {
        public void Dispose() { }
        public void CB() { }
        public void DB() { }
        public void EB(EZB item, Action callback) { }
    }
}
