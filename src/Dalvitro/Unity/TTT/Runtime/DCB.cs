/*
 * Disposable type in which KE, ME and OE take callbacks and JE returns an EVD.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DCB : IDisposable {
        void KE(ORC data, Action callback);
        void LE();
        void ME(Action callback);
        EVD JE();
        void OE(Action callback);
    }
}
