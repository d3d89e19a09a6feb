/*
 * Round-resolution state that waits for NR.ZL and then compares the two scores held under GE.LR.
 * The higher own score calls LR.TS and GE.IS, a lower one calls LR.WS and GE.HS, and a tie goes to
 * GE.JS. PM does nothing here, so this state has no final variant like FEE or HEE.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public class IEE : QBE
    {
        public IEE(MFE owner) : base(owner) { }

        public override void PM() { }

        public override void UK() => OR(1);

        public override void JN() => QR(1);

        /// <summary>
        /// Example: own 12 against opponent 9 takes the first branch. Equal scores, including 0
        /// against 0, reach GE.JS.
        /// </summary>
        private void ResolveRound()
        {
            uint ownScore = GE.LR.WN.QB.DB;
            uint opponentScore = GE.LR.XN.QB.BB;
            if (ownScore > opponentScore)
            {
                LR.TS();
                GE.IS();
            }
            else if (ownScore < opponentScore)
            {
                LR.WS();
                GE.HS();
            }
            else
            {
                GE.JS();
            }
        }

        protected override void KN() => NR.ZL(ResolveRound);
    }
}
