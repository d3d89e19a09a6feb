namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The player initiating the challenge.
    /// </summary>
    public sealed class KGE : AD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KGE"/> class.
        /// </summary>
        public KGE()
        {
        }
    }
}
