namespace Dalvitro.Unity.TTT.Runtime
{
    /// Final results for player 2
    public sealed class MX : IX, LX
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MX" /> class.
        /// </summary>
        /// <param name="player">Base information for this match</param>
        /// <param name="points">Shared state tracker</param>
        /// <param name="medals">Medal container</param>
        /// <param name="remainingMedals">Amount of medals</param>
        /// <param name="luck">Luck indicator</param>
        public MX(UW player, UX points, RX medals, byte remainingMedals, byte luck)
            : base(player, points, medals, remainingMedals, luck)
        {
        }

        /// <inheritdoc />
        public void UB(NAB winner)
        {
            // The round state for player 2 is set directly by the caller.
            OB = winner;
        }
    }
}
