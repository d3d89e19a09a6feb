/*
 * Exposes the Unity GameObject behind an object; ISceneNode extends it.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IGameObjectHolder
    {
        GameObject GameObject { get; }
    }
}
