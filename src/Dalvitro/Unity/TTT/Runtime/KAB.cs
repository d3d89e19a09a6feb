/*
 * Gives a read-only view of an IAB. DB and EB are copies of the model's NB and PB taken once at
 * construction, while FB and GB rebuild their results from the model's current state on every
 * call.
 */
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class KAB {
        #region Fields

        private readonly IAB model;

        #endregion

        #region Constructors

        public KAB(IAB model) {
            this.model = model;

            DB = model.NB;
            EB = model.PB;
        }

        #endregion

        #region Properties

        public MDD DB { get; private set; }

        public byte EB { get; private set; }

        #endregion

        #region Methods: Public

        /// <summary>
        /// Reads FB and HB of both holders in WB at call time, so the result reflects the most
        /// recent TX.EB call.
        /// </summary>
        public VCD FB() {
            var p = model.WB.CB;
            var o = model.WB.DB;

            var pt = p.FB;
            var pb = p.HB;
            var ol = o.FB;
            var ob = o.HB;

            var context = new YCD(pt, pb, ol, ob);

            return context;
        }

        /// <summary>
        /// Names come from IB and scores from HB of SB and TB.
        /// </summary>
        public MAB GB() {
            var player = model.SB.IB;
            var opponent = model.TB.IB;
            var playerScore = model.SB.HB;
            var opponentScore = model.TB.HB;
            var scoreboard = new MAB(player, opponent, playerScore, opponentScore);

            return scoreboard;
        }

        #endregion
    }
}
