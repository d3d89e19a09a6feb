/*
 * Extends UW and declares no members of its own.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface VZ : UW {
    }
}
