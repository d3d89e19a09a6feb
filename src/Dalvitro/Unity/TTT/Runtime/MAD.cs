/*
 * Chooses at construction which NAD constructor to use, and returns a new NAD from it on every
 * GetStrategy call.
 */
#region

using System;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    [RF]
    public sealed class MAD : WWB
    {
        private readonly Func<YWB> factory;

        public MAD(int exactPosition)
        {
            this.factory = () => new NAD(exactPosition);
        }

        public MAD(int minPosition, int maxPosition)
        {
            // With this form, each new NAD draws its own random target.
            this.factory = () => new NAD(minPosition, maxPosition);
        }

        public YWB GetStrategy()
        {
            return this.factory();
        }
    }
}
