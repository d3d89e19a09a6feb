/*
 * Single parameterless method AB returning an IUC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface GUC {
        IUC AB();
    }
}
