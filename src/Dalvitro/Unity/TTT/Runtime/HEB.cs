namespace Dalvitro.Unity.TTT.Runtime {
    public interface HEB {
        /// <summary>
        /// BB takes an ISceneNode target, and CB takes none. There is no Dispose here, unlike HKC.
        /// </summary>
        void BB(ISceneNode target);
        void CB();
    }
}
