/*
 * Same shape as BY: it extends DW and adds a BJ whose callback is optional.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DZ : DW, IDisposable {
        void BJ(Action callback = null);
    }
}
