/*
 * Picks, from ZCB states fetched through the delegate on each call, the state whose HB distance to
 * a given point is smallest.
 */
using System;
using System.Linq;
using Dalvitro.Unity.TTT.Service;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JGC
    {
        private readonly Func<ZCB[]> _statesGetter;

        public JGC(Func<ZCB[]> statesGetter)
        {
            _statesGetter = statesGetter;
        }

        public ZCB BB(Vector3 from)
        {
            ZCB[] states = CB();

            // An empty set yields a new ADB instead of a missing value.
            if (states.Length == 0)
            {
                return new ADB();
            }

            ZCB nearest = states.First();
            // Starting from float.MaxValue lets the first state's distance win. The strict
            // less-than keeps the earliest of equally near states: distances 2, 1, 1 pick the
            // second state.
            float minDistance = float.MaxValue;

            foreach (ZCB state in states)
            {
                float distance = state.HB(from);

                if (distance < minDistance)
                {
                    minDistance = distance;
                    nearest = state;
                }
            }

            return nearest;
        }

        public ZCB[] CB()
        {
            return _statesGetter().ToArray();
        }
    }
}
