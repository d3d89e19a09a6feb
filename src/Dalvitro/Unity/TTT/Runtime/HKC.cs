using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface HKC : IDisposable {
        /// <summary>
        /// Takes the same arguments as KEB.CB, an ISceneNode and an IMaterialHandle, but this type is disposable.
        /// </summary>
        void AB(ISceneNode target, IMaterialHandle settings);
    }
}
