/*
 * Read-only pair of an int DB and a ushort EB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface AY {
        int DB { get; }
        ushort EB { get; }
    }
}
