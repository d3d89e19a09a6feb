namespace Dalvitro.Unity.TTT.Runtime
{
    /// Container with both players results
    public sealed class NX
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NX" /> class.
        /// </summary>
        /// <param name="first">Player 1 result</param>
        /// <param name="second">Player 2 result</param>
        public NX(OX first, OX second)
        {
            // Both results are stored as their ZW view.
            CB = first;
            DB = second;
        }

        /// Gets or sets player 1 result
        public ZW CB { get; private set; }

        /// Gets or sets player 2 result
        public ZW DB { get; private set; }
    }
}
