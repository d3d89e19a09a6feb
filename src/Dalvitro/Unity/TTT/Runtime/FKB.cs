/*
 * QB returns a JFD for a Vector3 position, VKD data and a ZJC context.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface FKB {
        JFD QB(UnityEngine.Vector3 position, VKD data, ZJC context);
    }
}
