/*
 * Disposable type: DB's callback may be omitted, EB takes none, and FB through JB each require
 * one.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface KW : IDisposable {
        void DB(Action callback = null);
        void EB();
        void FB(Action callback);
        void GB(Action callback);
        void HB(Action callback);
        void IB(Action callback);
        void JB(Action callback);
    }
}
