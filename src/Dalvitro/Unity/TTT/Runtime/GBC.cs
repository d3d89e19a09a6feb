/*
 * Extends FBC with MC, PC, a bool OC, and an NC that returns LPB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface GBC : FBC, IDisposable {
        void MC();
        LPB NC(Action callback);
        bool OC { get; }

        void PC();
    }
}
