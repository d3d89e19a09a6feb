/*
 * Declares two read-only integer properties for implementers to expose.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface WCD {
        int CB { get; }
        int DB { get; }
    }
}
