namespace Dalvitro.Unity.TTT.Runtime {
    public interface HEB {
        /// <summary>
        /// BB takes a QD target, and CB takes none. There is no Dispose here, unlike HKC.
        /// </summary>
        void BB(QD target);
        void CB();
    }
}
