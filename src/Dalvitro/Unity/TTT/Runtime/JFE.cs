namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The device connected to the game.
    /// </summary>
    public sealed class JFE : AD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JFE"/> class.
        /// </summary>
        public JFE()
        {
        }
    }
}
