/*
 * Declares QT: two parameterless methods, IJ and JJ, and six methods, KJ through PJ, that each
 * take an Action callback with an IDisposalHub context.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface QT {
        void IJ();
        void JJ();
        void KJ(Action callback, IDisposalHub context);
        void LJ(Action callback, IDisposalHub context);
        void MJ(Action callback, IDisposalHub context);
        void NJ(Action callback, IDisposalHub context);
        void OJ(Action callback, IDisposalHub context);
        void PJ(Action callback, IDisposalHub context);
    }
}
