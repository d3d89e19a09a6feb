/*
 * KNB indexer named CD in metadata, plus a read-only byte DD.
 */
using System.Runtime.CompilerServices;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface INB {
        [IndexerName("CD")]
        KNB this[int index] { get; }

        byte DD { get; }
    }
}
