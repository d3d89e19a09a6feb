/*
 * Callback for a drag on an instance, carrying the hit point, start point and delta vectors.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity
{
    public delegate void DragEventHandler (IInstance instance, Vector3 hitPoint, Vector3 startPoint, Vector3 delta);
}
