namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Common result params shared amongst kb mini games
    /// </summary>
    public sealed class CX
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CX" /> class.
        /// </summary>
        /// <param name="results">Result for the minigame</param>
        public CX(BX results)
        {
            // Only the match outcome is copied. DB starts unset until a caller assigns a score.
            CB = results.IB;
        }

        /// <summary>
        /// Gets matchup result
        /// </summary>
        public MDD CB { get; private set; }

        /// <summary>
        /// Gets or sets the score
        /// </summary>
        public IW DB { get; set; }
    }
}
