/*
 * A disposable DW whose three methods each take a callback Action.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface LY : DW, IDisposable {
        void BJ(Action callback);
        void EJ(Action callback);
        void FJ(Action callback);
    }
}
