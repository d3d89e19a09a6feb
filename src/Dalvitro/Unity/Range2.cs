namespace Dalvitro.Unity
{
    /// <summary>
    /// A range between two floats.
    /// </summary>
    public struct Range2
    {
        public Range2(float min, float max)
            : this()
        {
            Min = min;
            Max = max;
        }

        public float Min { get; private set; }

        public float Max { get; private set; }
    }
}
