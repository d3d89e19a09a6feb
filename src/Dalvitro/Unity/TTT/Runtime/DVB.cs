/*
 * Disposable type with a write-only QD property and three actions.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface DVB : IDisposable {
        QD CB { set; }

        void DB();
        void EB();
        void FB();
    }
}
