/*
 * Parameterless CB plus DB, which takes a single message string.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface KU {
        void CB();
        void DB(string message);
    }
}
