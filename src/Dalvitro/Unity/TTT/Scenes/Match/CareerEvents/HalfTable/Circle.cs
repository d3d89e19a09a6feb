/*
 * Circular bounds in the x-y plane. Every test first moves the other point onto the circle's own
 * z, so depth never affects the result.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class Circle : ITargetBounds
    {
        public Circle(Vector3 position, float radius)
        {
            Position = position;
            Radius = radius;
        }
        public Vector3 Position { get; private set; }
        public float Radius { get; private set; }
        public bool Contains(Vector3 v)
        {
            // Example: centre (0,0,5), radius 1 and v (0.6,0.8,40) become (0.6,0.8,5), which is
            // exactly 1 away, so it counts as inside.
            var normalised = v.SetZ(Position.z);
            return (Position - normalised).magnitude <= Radius;
        }
        public float DistanceFromEdge(Vector3 v)
        {
            var normalised = v.SetZ(Position.z);
            return ((Position - normalised).magnitude - Radius).Floor(0f);
        }
        public float DistanceFromEdgeOf(ITargetBounds t)
        {
            var normalised = t.Position.SetZ(Position.z);
            // Both radii are subtracted, so centres 5 apart with radii 1 and 2 give a gap of 2.
            return ((Position - normalised).magnitude - Radius - t.Radius).Floor(0f);
        }
    }
}
