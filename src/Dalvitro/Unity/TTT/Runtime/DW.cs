/*
 * Disposable base with a write-only float TI and three methods whose callbacks are optional.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DW : IDisposable {
        float TI { set; }

        void UI(Action callback = null);
        void VI(Action callback = null);
        void WI(Action callback = null);
    }
}
