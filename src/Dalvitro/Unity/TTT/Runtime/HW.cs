/*
 * Extends DW with two parameterless actions, XI and YI.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface HW : DW, IDisposable {
        void XI();
        void YI();
    }
}
