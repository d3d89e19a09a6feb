/*
 * Disposable type in which BB, CB and DB each require a callback and EB takes none.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface KV : IDisposable {
        void BB(Action callback);
        void CB(Action callback);
        void DB(Action callback);
        void EB();
    }
}
