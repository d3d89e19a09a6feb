/*
 * Read-only float CB with two parameterless actions, DB and EB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface EZC {
        float CB { get; }

        void DB();
        void EB();
    }
}
