/*
 * Disposable type with one method taking an Action callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface BW : IDisposable {
        void FB(Action callback);
    }
}
