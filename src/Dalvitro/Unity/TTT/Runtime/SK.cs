/*
 * Declares SK, a callback that receives a scene node and a point.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public delegate void SK(ISceneNode item, Vector3 point);
}
