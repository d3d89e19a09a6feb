/*
 * Game state that runs a countdown through NR and then moves the game on. Each KJ event passes a
 * starting number to ShowCountdown. When NR reports completion, OnCountdownDone goes to GE.FS if
 * PM marked this state final, otherwise to GE.RN. KN subscribes before AM and WL, and LN
 * unsubscribes after XL, so the handler is never attached twice.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FEE : QBE
    {
        private bool isFinal;

        public FEE(MFE owner) : base(owner) { }

        public override void PM() => isFinal = true;

        public override void UK() => OR(0);

        public override void JN() => QR(0);

        public override void IN() => PR();

        /// <summary>
        /// Calls MN once per step from 3 down to from: from = 1 gives MN(3), MN(2), MN(1). A from
        /// above 3 makes no calls.
        /// </summary>
        private void ShowCountdown(int from)
        {
            for (int step = 3; step >= from; step--)
            {
                GE.BS.MN(step);
            }
        }

        private void OnCountdownDone()
        {
            if (isFinal)
            {
                GE.FS();
            }
            else
            {
                GE.RN();
            }
        }

        protected override void KN()
        {
            NR.KJ += ShowCountdown;
            NR.AM();
            NR.WL(OnCountdownDone);
        }

        protected override void LN()
        {
            NR.XL();
            NR.KJ -= ShowCountdown;
        }
    }
}
