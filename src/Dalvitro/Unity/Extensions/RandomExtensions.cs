/*
 * Scales NextDouble, which lies in [0, 1), across the span from min to max.
 */
using System;

namespace Dalvitro.Unity.Extensions
{
    public static class RandomExtensions
    {
        public static float NextRange(this Random random, float min, float max)
        {
            return (float)(min + random.NextDouble()*(max - min));
        }
    }
}
