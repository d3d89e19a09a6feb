/*
 * Extends DW and adds BJ, whose callback is required.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DAB : DW, IDisposable {
        void BJ(Action callback);
    }
}
