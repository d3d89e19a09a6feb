/*
 * Its single method RB takes three callbacks and an optional onInvited, null when omitted, and
 * returns an IU.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface UU {
        IU RB(Action<JBB> onMatched, Action onCancelled, Action onFailed, Action onInvited = null);
    }
}
