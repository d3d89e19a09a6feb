/*
 * Turns a ZoneData into a zone placement. Each constructor sets Size and ColliderSize and stores a
 * function that Position calls on every read, so random parts are drawn afresh on each read unless
 * a constructor fixes them.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class ZoneScenario
    {
        readonly Func<Vector2> getPosition;

        public ZoneScenario(ZoneData zoneData, Side side = Side.Any, Pos posX = Pos.Max, Pos posY = Pos.Max)
        {
            Size = zoneData.Size;
            ColliderSize = zoneData.ColliderSize;

            getPosition = () =>
                          {
                              var x = GetPosFrom(posX, zoneData.MinPos.x, zoneData.MaxPos.x);
                              var y = GetPosFrom(posY, zoneData.MinPos.y, zoneData.MaxPos.y);
                              // Side.Any picks the sign at random on each read: Range(0, 2) gives
                              // 0 or 1, a 50/50 choice.
                              var s = side == Side.Left ? -1 : (side == Side.Right ? 1 : (UnityEngine.Random.Range(0, 2) == 0 ? -1 : 1));
                              return new Vector2(x * s, y);
                          };
        }

        public ZoneScenario(ZoneData zoneData, Pos posY = Pos.Max)
        {
            Size = zoneData.Size;
            ColliderSize = zoneData.ColliderSize;

            getPosition = () =>
                          {
                              var xMin = -zoneData.MaxPos.x;
                              var xMax = zoneData.MaxPos.x;
                              // X is drawn uniformly from minus to plus MaxPos.x; MinPos.x is not
                              // used here.
                              var x = UnityEngine.Random.Range(xMin, xMax);

                              var y = GetPosFrom(posY, zoneData.MinPos.y, zoneData.MaxPos.y);

                              return new Vector2(x, y);
                          };
        }

        public ZoneScenario(ZoneData zoneData, Sides side = Sides.Any)
        {
            // The side is picked once here, so every read of Position returns the same point.
            if (side == Sides.Any) side = GetRandomSide();

            // Centre gives 0, placing the zone at x 0, and Left mirrors MaxPos.x to the negative
            // side.
            var sideModifier = (side == Sides.Left
                                    ? -1
                                    : (side == Sides.Right
                                           ? 1
                                           : (side == Sides.Centre ? 0 : 1)));

            Size = zoneData.Size;
            ColliderSize = zoneData.ColliderSize;

            getPosition = () => new Vector2(zoneData.MaxPos.x * sideModifier, zoneData.MaxPos.y);
        }

        public Vector2 ColliderSize { get; private set; }

        public Vector2 Position
        {
            get { return getPosition(); }
        }

        public Vector2 Size { get; private set; }

        static float GetPosFrom(Pos pos, float min, float max)
        {
            if (pos == Pos.Min) return min;
            if (pos == Pos.Max) return max;

            // Mid is the midpoint pulled back by 0.2, e.g. min 0 and max 1 give 0.3. RMX draws
            // between that point and max, and any other value draws across the whole range.
            var mid = min + (max - min) / 2f - 0.2f;
            if (pos == Pos.Mid) return mid;
            return pos == Pos.RMX ? UnityEngine.Random.Range(mid, max) : UnityEngine.Random.Range(min, max);
        }

        static Sides GetRandomSide()
        {
            // Integer Range excludes its upper bound, so this yields 1, 2 or 3, each mapped to a
            // side.
            var side = UnityEngine.Random.Range(1, 4);

            if (side == 1) return Sides.Centre;
            if (side == 2) return Sides.Left;
            return side == 3 ? Sides.Right : Sides.Any;
        }
    }
}
