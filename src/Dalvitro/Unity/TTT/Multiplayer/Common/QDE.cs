/*
 * A state that runs XP's DL sequence with HideFrom attached to IK, then calls HD.VT on finish if
 * UL interrupted it and HD.KN otherwise; KM stops the sequence with AL and detaches the handler.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace Dalvitro.Unity.TTT.Multiplayer.Common
{
    public sealed class QDE : BCE
    {
        private bool _interrupted;
        public QDE(WEE state) : base(state) { }

        public override void UL() { _interrupted = true; }
        public override void YJ() { YP((float)0.0); }
        public override void IM() { AQ((float)0.0); }
        public override void HM() { ZP(); }

        private void HideFrom(int lowest)
        {
            // Counts down from 3, so a lowest of 1 calls CN for 3, 2 and 1, and any lowest above 3
            // calls nothing.
            for (int index = 3; index >= lowest; index--)
            {
                HD.get_ST().CN(index);
            }
        }

        private void OnFinished()
        {
            if (_interrupted) { HD.VT(); }
            else { HD.KN(); }
        }

        protected override void JM()
        {
            // Attached before DL so it is already in place if DL raises IK; KM detaches it only
            // after AL for the same reason.
            get_XP().IK += HideFrom;
            get_XP().DL();
            get_XP().ZK(OnFinished);
        }

        protected override void KM()
        {
            get_XP().AL();
            get_XP().IK -= HideFrom;
        }
    }
}
