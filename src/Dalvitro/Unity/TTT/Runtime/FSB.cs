/*
 * Disposable ECB whose LE, ME and OE have the same signatures as DCB's; only GF's callback is
 * optional.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface FSB : IDisposable, ECB {
        void GF(Action callback = null);
        void LE();
        void HF();
        void ME(Action callback);
        void OE(Action callback);
    }
}
