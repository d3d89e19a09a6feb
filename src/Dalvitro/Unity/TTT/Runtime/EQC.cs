/*
 * One method taking an ISceneNode target and a Unity Material.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public interface EQC {
        void BB(ISceneNode target, Material material);
    }
}
