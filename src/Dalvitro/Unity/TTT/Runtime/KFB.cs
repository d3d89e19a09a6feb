/*
 * Read-only float IB, plus JB that maps a float and a parameterless KB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface KFB {
        float IB { get; }
        float JB(float value);
        float KB();
    }
}
