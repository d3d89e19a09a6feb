namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Common result params shared amongst mini games
    /// </summary>
    public sealed class BX
    {
        /// Container for card applicability logic
        private readonly QX cMedalHelper;

        /// Container for card display data
        private readonly RX dMedalHelper;

        /// <summary>
        /// Initializes a new instance of the <see cref="BX" /> class.
        /// </summary>
        /// <param name="result">Session/game result</param>
        /// <param name="player"><c>UW</c> instance</param>
        /// <param name="opponent"><c>UW</c> instance</param>
        /// <param name="medals"><c>QAB</c> container</param>
        /// <param name="levelService"><see cref="WX"/> instance</param>
        public BX(IBB result, UW player, UW opponent, QAB medals, WX levelService)
        {
            // Both medal helpers are built before the player results, because each result
            // constructor registers itself with its helper.
            cMedalHelper = new QX(medals, levelService, 0);
            dMedalHelper = new RX(levelService, 0);
            MB = new NX(cMedalHelper, dMedalHelper);
            NB = new TX();
            // The luck value is taken from the player's own data.
            KB = new KX(player, NB.CB, cMedalHelper, 0, player.LB);
            LB = new MX(opponent, NB.DB, dMedalHelper, 0, opponent.LB);
            JB = result;
            IB = ToMatchResult(result);
        }

        /// <summary>
        /// Gets the result of the match
        /// </summary>
        public MDD IB { get; private set; }

        /// <summary>
        /// Gets or sets the results for the game session
        /// </summary>
        public IBB JB { get; private set; }

        /// Gets or sets a object representing the players
        public JX KB { get; private set; }

        /// Gets or sets a object representing the oponents
        public LX LB { get; private set; }

        /// <summary>
        /// Gets or sets the combined results of both players
        /// </summary>
        public NX MB { get; private set; }

        /// Gets or sets the render reference for the mini game
        public TX NB { get; private set; }

        private MDD ToMatchResult(IBB result)
        {
            // Any result other than IBB.AB maps to MDD.HC.
            return result == IBB.AB ? MDD.QC : MDD.HC;
        }
    }
}
