namespace Dalvitro.Unity.TTT.Runtime
{
    /// Container class to represent the level threshold for an achievement
    public sealed class GX
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GX" /> class
        /// </summary>
        /// <param name="achievement">Value representing an achievement</param>
        /// <param name="threshold">Experience threshold required for an achievement</param>
        public GX(uint achievement, uint threshold)
        {
            // The constructor takes the achievement first, while the threshold is exposed as CB.
            DB = achievement;
            CB = threshold;
        }

        /// Gets experience threshold required for an achievement
        public uint CB { get; private set; }

        /// Gets value representing an achievement
        public uint DB { get; private set; }
    }
}
