namespace Dalvitro.Unity.TTT.Runtime {
    public interface KEB {
        /// <summary>
        /// CB takes an ISceneNode and an SM, and DB takes none. This type is not disposable, unlike HKC.
        /// </summary>
        void CB(ISceneNode target, SM settings);
        void DB();
    }
}
