/*
 * Target area with a Vector3 position and a float radius. It checks whether a point lies inside
 * and measures edge distance to a point or to another target.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public interface ITargetBounds
    {
        Vector3 Position { get; }
        float Radius { get; }

        bool Contains(Vector3 v);
        float DistanceFromEdge(Vector3 v);
        float DistanceFromEdgeOf(ITargetBounds t);
    }
}
