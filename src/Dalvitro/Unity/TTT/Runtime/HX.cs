/*
 * Extends YW with a bool, a UX, a byte and a parameterless SB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface HX : YW {
        bool PB { get; }
        UX QB { get; }
        byte RB { get; }

        void SB();
    }
}
