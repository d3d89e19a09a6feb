/*
 * Declares four read-only byte properties, EB through HB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface UX {
        byte EB { get; }
        byte FB { get; }
        byte GB { get; }
        byte HB { get; }
    }
}
