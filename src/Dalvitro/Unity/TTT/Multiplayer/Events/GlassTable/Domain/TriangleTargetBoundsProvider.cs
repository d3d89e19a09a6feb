/*
 * Supplies target bounds as an EquilateralTriangle at the given point, using the radius fixed at
 * construction. Each call builds a new instance.
 */
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    public class TriangleTargetBoundsProvider : ITargetBoundsProvider
    {
        public TriangleTargetBoundsProvider(float radius)
        {
            Radius = radius;
        }

        public float Radius { get; private set; }

        public ITargetBounds Get(float x, float y)
        {
            return new EquilateralTriangle(new Point(x, y), Radius);
        }
    }
}
