/*
 * Two parameterless actions, YJ and ZJ; HY extends this type.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface DY {
        void YJ();
        void ZJ();
    }
}
