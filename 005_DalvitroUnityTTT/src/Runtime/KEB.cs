namespace Dalvitro.Unity.TTT.Runtime {
    public interface KEB {
        /// <summary>
        /// CB takes a QD and an SM, and DB takes none. This type is not disposable, unlike HKC.
        /// </summary>
        void CB(QD target, SM settings);
        void DB();
    }
}
