/*
 * Declares five void methods taking an int, a string and score, a uint, another int, or nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface YU {
        void FB(int value);
        void GB(string board, int score);
        void HB(uint value);
        void IB(int value);
        void JB();
    }
}
