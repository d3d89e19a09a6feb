using System;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface CY : IDisposable {
        /// <summary>
        /// Extends IDisposable, so Dispose ends its use. GB takes its target as an ISceneNode.
        /// </summary>
        void GB(ISceneNode target);
    }
}
