/*
 * Parameterless JB plus two read-only strings, KB and LB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface EV {
        void JB();
        string KB { get; }
        string LB { get; }
    }
}
