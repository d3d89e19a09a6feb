using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface GCC : IDisposable {
        /// <summary>
        /// IB takes a QD, while JB and KB take nothing. The type is disposable.
        /// </summary>
        void IB(QD target);
        void JB();
        void KB();
    }
}
