/*
 * Combines IY with DW and adds CJ, whose callback may be omitted.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface JY : IY, DW, IDisposable {
        void CJ(Action callback = null);
    }
}
