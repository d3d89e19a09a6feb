/*
 * Combines DW with IDisposable and adds one method that takes a parameterless callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface ZY : DW, IDisposable {
        void BJ(Action callback);
    }
}
