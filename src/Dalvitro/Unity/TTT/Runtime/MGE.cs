namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The player not initiating the challenge.
    /// </summary>
    public sealed class MGE : AD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MGE"/> class.
        /// </summary>
        public MGE()
        {
        }
    }
}
