namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    /// <summary>
    /// Core information each type of table result info requires
    /// </summary>
    /// <typeparam name="A"><see cref="YW"/></typeparam>
    public abstract class AX<A> : ZW where A : YW
    {
        /// Service for working with experience levels
        private readonly WX expLevelSrv;

        /// Player this represents in the current match
        protected A BB;

        /// <summary>
        /// Initializes a new instance of the <see cref="AX{A}" /> class.
        /// </summary>
        /// <param name="levelService">Level service</param>
        protected AX(WX levelService)
        {
            expLevelSrv = levelService;
        }

        /// <inheritdoc />
        public byte NB { get; protected set; }

        /// <inheritdoc />
        public byte OB
        {
            // The bonus is applied to the money plus the placement amount and then truncated. For
            // example, (20 + 30) * 0.15 = 7.5 becomes 7. A result above 255 wraps.
            get { return (byte)((WB + NB) * PB); }
        }

        /// <inheritdoc />
        public float PB { get; protected set; }

        /// <inheritdoc />
        public PointRange QB { get; protected set; }

        /// <inheritdoc />
        public JAB RB { get; protected set; }

        /// <inheritdoc />
        public uint SB { get; protected set; }

        /// <inheritdoc />
        public byte TB
        {
            // The total is the sum of money, placement amount and bonus, cast to byte, so a sum
            // above 255 wraps.
            get { return (byte)(WB + NB + OB); }
        }

        /// <inheritdoc />
        public ushort? UB { get; protected set; }

        /// <inheritdoc />
        public bool VB { get; protected set; }

        /// <inheritdoc />
        public byte WB { get; protected set; }

        /// <inheritdoc />
        public void ZB(A player)
        {
            // A result may be bound to only one player. A second call throws, and the message
            // reads the argument's name.
            if (BB != null)
            {
                throw new InvalidOperationException(StringHelpers.Fill(
                    "Player [{0}] has already been set on this GlassTableResultsPlayer", new object[] { player.IB }));
            }

            BB = player;
            // The starting value is captured here so it can be reported even when CC never runs.
            SB = player.KB;
        }

        /// <inheritdoc />
        public void AC()
        {
            // This fills the default result with zero money.
            CC(JAB.GB, 0);
        }

        /// <summary>
        /// Get a multiplier based on the players loyalty card.
        /// The better the card, the better the multiplier.
        /// </summary>
        /// <param name="card"><see cref="LAB"/></param>
        /// <returns>A percentage multiplier</returns>
        private float GetCardMultiplier(LAB card)
        {
            // The bonus rate rises with the card tier: 5% up to 25%. Any other card gets no bonus.
            return card == LAB.ClubCard
                       ? 0.05f
                       : card == LAB.NationalCard
                             ? 0.1f
                             : card == LAB.InternationalCard
                                   ? 0.15f
                                   : card == LAB.WorldChampCard 
                                         ? 0.2f 
                                         : card == LAB.GoldCard 
                                               ? 0.25f : 0f;
        }

        /// <summary>
        /// Default logic for applying base information to the result screen
        /// </summary>
        /// <param name="placement"><c>JAB</c> container</param>
        /// <param name="money"> Money container</param>
        protected void CC(JAB placement, byte money)
        {
            // ZB must have been called first, since BB is read here.
            RB = placement;
            WB = money;
            NB = YB(placement);
            PB = GetCardMultiplier(BB.JB);
            // The previous value is stored before the total is added, so SB keeps the pre-match
            // amount while the player keeps the sum.
            SB = BB.KB;
            BB.KB = SB + TB;
            // The level is computed from the pre-match value SB, not from the new total.
            QB = expLevelSrv.CB(SB);
            XB(BB.NB);
        }

        /// <summary>
        /// Applies a minimzed set of data required for other players that did not play in this game
        /// </summary>
        /// <param name="placement">Placement</param>
        protected void DC(JAB placement)
        {
            RB = placement;
            WB = 0;
            NB = 0;
            PB = 0;
            // Only the level is still computed, from the value set in ZB. Earnings are cleared and
            // the player's data is left unchanged.
            QB = expLevelSrv.CB(SB);
            VB = false;
            UB = null;
        }

        /// <summary>
        /// Compute the game specific amount of money
        /// </summary>
        /// <param name="placement"><c>JAB</c> container</param>
        /// <returns>Amount of money for the placement</returns>
        protected abstract byte YB(JAB placement);

        /// <summary>
        /// Computes XP
        /// </summary>
        /// <param name="experience">XP for this match</param>
        protected abstract void XB(ushort experience);
    }
}
