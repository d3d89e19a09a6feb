/*
 * Single method taking three strings, named first, second and third.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface DU {
        void CB(string first, string second, string third);
    }
}
