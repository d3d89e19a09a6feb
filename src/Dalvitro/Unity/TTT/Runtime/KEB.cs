namespace Dalvitro.Unity.TTT.Runtime {
    public interface KEB {
        /// <summary>
        /// CB takes an ISceneNode and an IMaterialHandle, and DB takes none. This type is not disposable, unlike HKC.
        /// </summary>
        void CB(ISceneNode target, IMaterialHandle settings);
        void DB();
    }
}
