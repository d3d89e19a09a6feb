/*
 * Declares QAB, with a ushort-keyed PAB indexer named GB in metadata and the members HB, IB and
 * JB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface QAB {
        [System.Runtime.CompilerServices.IndexerName("GB")]
        PAB this[ushort id] { get; }

        int HB { get; }

        PAB[] IB();
        void JB();
    }
}
