/*
 * Callback for an instance being hit, together with the point of the hit.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity
{
    public delegate void InstanceHitEventHandler(IInstance instance, Vector3 hitPoint);
}
