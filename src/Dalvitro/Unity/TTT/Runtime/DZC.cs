/*
 * Extension helpers for random choices and weighting. AB picks a uniformly random list element, BB
 * and CB turn a float into a random yes/no, and the DB overloads pair an item with an integer
 * weight in an NC.
 */
using System.Collections.Generic;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class DZC
    {
        public static T AB<T>(this IList<T> list) {
            if (list.Count == 0)
                return default (T);
            int index = Random.Range(0, list.Count);
            return list[index];
        }

        public static bool BB(this float chance) {
            float num = Random.Range(0.0f, 1f);
            // Returns true when the roll exceeds chance, so a chance of 0.3 gives true about 70%
            // of the time.
            return (double) num > (double) chance;
        }

        public static bool CB(this float value) {
            float min = GK.WB(value, -1f, 0.0f);
            float max = GK.WB(value, 0.0f, 1f);
            return (double) Random.Range(min, max) >= 0.0;
        }

        public static NC<WWB> DB(this WWB item, int weight)
        {
            return new NC<WWB>(weight, item);
        }

        public static NC<VHB> DB(this VHB item, int weight)
        {
            return new NC<VHB>(weight, item);
        }

        public static NC<GUC> DB(this GUC item, int weight)
        {
            return new NC<GUC>(weight, item);
        }

        public static NC<MUC> DB(this MUC item, int weight)
        {
            return new NC<MUC>(weight, item);
        }
    }
}
