/*
 * Extends DW and adds BJ, whose callback may be omitted.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface BY : DW, IDisposable {
        void BJ(Action callback = null);
    }
}
