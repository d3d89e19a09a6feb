namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The host of the game that the device is connected to.
    /// </summary>
    public sealed class GGE : AD
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GGE"/> class.
        /// </summary>
        public GGE()
        {
        }
    }
}
