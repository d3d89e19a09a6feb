/*
 * A read-only KZC array and a single KZC, two bools and two ints, plus JB and QB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface GZC {
        bool JB();
        KZC[] KB { get; }
        KZC LB { get; }
        bool MB { get; }
        bool NB { get; }
        int OB { get; }
        int PB { get; }

        OVD QB();
    }
}
