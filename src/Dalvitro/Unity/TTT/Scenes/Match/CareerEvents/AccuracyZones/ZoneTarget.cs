/*
 * Carries the bounds of the zone that shots are aimed at; the bounds can only be set through the
 * constructor.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public struct ZoneTarget
    {
        public Bounds Bounds { get; private set; }


        public ZoneTarget(Bounds bounds) : this()
        {
            Bounds = bounds;
        }
    }
}
