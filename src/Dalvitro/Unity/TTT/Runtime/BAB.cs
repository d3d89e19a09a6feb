/*
 * Narrows AAB: through a BAB reference QB returns VZ, hiding the UW-typed QB, which a cast to AAB
 * still reaches.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface BAB : AAB {
        VZ QB { get; }
    }
}
