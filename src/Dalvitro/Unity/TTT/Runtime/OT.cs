/*
 * Declares CB and DB, plus EB, which takes an EZB item and a callback.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface OT {
        void CB();
        void DB();
        void EB(EZB item, Action callback);
    }
}
