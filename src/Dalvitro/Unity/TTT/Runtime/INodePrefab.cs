/*
 * Instantiates a scene node from a prefab. Every argument is optional, and instantiateComponent
 * defaults to false.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface INodePrefab
    {
        ISceneNode Instantiate(Vector3? position = null, Quaternion? rotation = null, float? lifeTime = null, NodeLayer layer = null, string name = null, ISceneNode parent = null, Vector3? scale = null, bool instantiateComponent = false);
    }
}
