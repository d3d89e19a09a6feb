/*
 * Extends DY with a read-only AAB exposed as EL.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface HY : DY {
        AAB EL { get; }
    }
}
