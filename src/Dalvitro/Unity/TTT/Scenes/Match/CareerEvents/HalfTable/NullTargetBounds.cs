/*
 * Empty target bounds: it contains no point, sits at the origin with radius 0 and reports 0 for
 * every distance, so callers need no null checks.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class NullTargetBounds : ITargetBounds
    {
        public Vector3 Position
        {
            get { return Vector3.zero; }
        }
        public float Radius
        {
            get { return 0; }
        }
        public bool Contains(Vector3 v)
        {
            return false;
        }
        public float DistanceFromEdge(Vector3 v)
        {
            return 0;
        }
        public float DistanceFromEdgeOf(ITargetBounds t)
        {
            return 0;
        }
    }
}
