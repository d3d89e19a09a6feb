/*
 * Single parameterless method BB returning a JMF.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface FU {
        JMF BB();
    }
}
