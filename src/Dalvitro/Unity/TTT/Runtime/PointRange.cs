namespace Dalvitro.Unity.TTT.Runtime
{
    /// A range of points from Low to High, as the prestige badges and cycles use it.
    public sealed class PointRange
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PointRange" /> class
        /// </summary>
        /// <param name="low">Start of the range</param>
        /// <param name="high">End of the range</param>
        public PointRange(uint low, uint high)
        {
            Low = low;
            High = high;
        }

        /// Gets the end of the range
        public uint High { get; private set; }

        /// Gets the start of the range
        public uint Low { get; private set; }
    }
}
