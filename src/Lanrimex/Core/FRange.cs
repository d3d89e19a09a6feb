/*
 * Immutable float intervals that expose Min, Max and Contains through IFRange; the three types
 * differ only in which endpoints Contains accepts. Nothing requires min to be below max.
 */
using Lanrimex.Core.Extensions;

namespace Lanrimex.Core
{
    public struct FClosedRange : IFRange
    {
        private readonly float max;
        private readonly float min;

        public FClosedRange(float min, float max)
        {
            this.min = min;
            this.max = max;
        }

        public bool Contains(float f)
        {
            // With min 0 and max 1, both 0 and 1 pass. NaN fails every comparison, so it is never
            // contained.
            return f >= min && f <= max;
        }

        public float Max { get { return max; } }

        public float Min { get { return min; } }
    }

    public struct FOpenRange : IFRange
    {
        private readonly float max;
        private readonly float min;

        public FOpenRange(float min, float max)
        {
            this.min = min;
            this.max = max;
        }

        public bool Contains(float f)
        {
            // Both ends are excluded: for 0 to 1, neither 0 nor 1 is contained.
            return f > min && f < max;
        }

        public float Max { get { return max; } }

        public float Min { get { return min; } }
    }

    public struct FHalfOpenRange : IFRange
    {
        private readonly float max;
        private readonly float min;

        public FHalfOpenRange(float min, float max)
        {
            this.min = min;
            this.max = max;
        }

        public bool Contains(float f)
        {
            // Min is included and max is excluded: for 0 to 1, 0 passes and 1 fails.
            return f >= min && f < max;
        }

        public float Max { get { return max; } }

        public float Min { get { return min; } }
    }
}
