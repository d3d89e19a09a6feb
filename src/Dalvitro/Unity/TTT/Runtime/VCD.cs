/*
 * Declares two read-only properties, CB and DB, both of type WCD.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface VCD {
        WCD CB { get; }
        WCD DB { get; }
    }
}
