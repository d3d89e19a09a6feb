/*
 * Immutable description of a zone kind: its drawn size, the range of positions it may take and its
 * collider footprint, as read by ZoneScenario.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class ZoneData
    {
        public ZoneData(Vector2 size, Vector2 minPos, Vector2 maxPos, Vector2 colliderSize)
        {
            Size = size;
            MinPos = minPos;
            MaxPos = maxPos;
            ColliderSize = colliderSize;
        }

        public Vector2 ColliderSize { get; private set; }
        public Vector2 MaxPos { get; private set; }
        public Vector2 MinPos { get; private set; }
        public Vector2 Size { get; private set; }
    }
}
