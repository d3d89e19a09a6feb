/*
 * JB returns a System.Version; KB, LB and MB each take a message string.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface HV {
        Version JB();
        void KB(string message);
        void LB(string message);
        void MB(string message);
    }
}
