/*
 * Combines IY with DW and adds DJ, which requires a callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface KY : IY, DW, IDisposable {
        void DJ(Action callback);
    }
}
