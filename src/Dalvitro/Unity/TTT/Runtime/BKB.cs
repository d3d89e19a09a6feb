/*
 * Single method taking a PKD target, an int count and an Action callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface BKB {
        void BB(PKD target, int count, Action callback);
    }
}
