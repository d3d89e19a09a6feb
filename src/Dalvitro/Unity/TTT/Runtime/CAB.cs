/*
 * Narrows AAB: through a CAB reference QB returns WZ, hiding the UW-typed QB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface CAB : AAB {
        WZ QB { get; }
    }
}
