/*
 * Eight actions: LB takes two ints, QB and RB each take a uint, and SB takes an int.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface GY {
        void LB(int first, int second);
        void MB();
        void NB();
        void OB();
        void PB();
        void QB(uint value);
        void RB(uint value);
        void SB(int value);
    }
}
