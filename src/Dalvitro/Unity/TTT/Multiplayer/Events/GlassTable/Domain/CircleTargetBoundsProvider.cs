/*
 * Builds circular hit bounds on demand: each Get returns a new Circle centred at (x, y), with z
 * left at zero, using the radius fixed at construction.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.Domain
{
    using TTT.Scenes.Match.CareerEvents.HalfTable;
    using UnityEngine;

    public class CircleTargetBoundsProvider : ITargetBoundsProvider
    {
        public CircleTargetBoundsProvider(float radius)
        {
            Radius = radius;
        }

        public float Radius { get; private set; }

        public ITargetBounds Get(float x, float y)
        {
            return new Circle(new Vector3(x,y), Radius);
        }
    }
}
