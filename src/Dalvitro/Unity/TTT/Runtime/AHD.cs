/*
 * Exposes two read-only float values, DB and EB, with no setters.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface AHD {
        float DB { get; }
        float EB { get; }
    }
}
