/*
 * Joins DW and IDisposable and adds LJ, taking a name, and MJ, taking a CAB session.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface UZ : DW, IDisposable {
        void LJ(string name);
        void MJ(CAB session);
    }
}
