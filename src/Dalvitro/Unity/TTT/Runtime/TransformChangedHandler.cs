/*
 * Callback signature receiving the changed GameObject together with the snapshots from before and
 * after the change.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public delegate void TransformChangedHandler(GameObject go, TransformSnapshot previous, TransformSnapshot current);
}
