using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface GCC : IDisposable {
        /// <summary>
        /// IB takes an ISceneNode, while JB and KB take nothing. The type is disposable.
        /// </summary>
        void IB(ISceneNode target);
        void JB();
        void KB();
    }
}
