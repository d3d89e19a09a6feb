namespace Dalvitro.Unity.TTT.Runtime
{
    /// Final results for player 1
    public sealed class KX : IX, JX
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KX" /> class.
        /// </summary>
        /// <param name="player">Base information for this match</param>
        /// <param name="points">Shared state tracker</param>
        /// <param name="medals">Medal container</param>
        /// <param name="remainingMedals">Amount of medals</param>
        /// <param name="luck">Luck indicator</param>
        public KX(UW player, UX points, QX medals, byte remainingMedals, byte luck)
            : base(player, points, medals, remainingMedals, luck)
        {
        }

        /// <inheritdoc />
        public void TB()
        {
            // The first call moves from AB to Hide; any later call sets Lose.
            OB = OB == NAB.AB ? NAB.Hide : NAB.Lose;
        }
    }
}
