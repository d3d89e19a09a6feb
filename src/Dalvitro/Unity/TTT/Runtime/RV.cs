/*
 * Declares RV, which extends QV with UB, taking onClosed and onTransition callbacks.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface RV : QV {
        void UB(Action onClosed, Action onTransition);
    }
}
