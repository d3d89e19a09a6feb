/*
 * Disposable interface with an Action property DB, FB taking a parent ISceneNode, and five
 * parameterless methods.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface UT : IDisposable {
        Action DB { get; }

        void EB();
        void FB(ISceneNode parent);
        void GB();
        void HB();
        void IB();
        void JB();
    }
}
