/*
 * Disposable interface with a bool getter, FB, and four methods, one of which takes an FX message.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface OV : IDisposable {
        bool FB { get; }

        bool EB();
        void GB(FX message);
        BW HB();
        void IB();
    }
}
