/*
 * Extends QV with UB, a method that takes one Action callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface SV : QV {
        void UB(Action callback);
    }
}
