/*
 * Specializes OKC with setup steps and hooks. ID places and tweens the shared LLD.HLD.FB object
 * and prepares UC, JD registers five handlers through YED.WB, and KD and LD supply fresh KCD and
 * QYC instances. Each of the four overridden events runs the base handling first and then the
 * matching callback, so callbacks see the state after the base has acted.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class VKC : OKC
    {
        private readonly bool computerFirstToServe;
        private readonly Action onAnyTimeStraightToWin;
        private readonly Action onABCDStraightToWin;
        private readonly Action onOpponentSkeltered;
        private readonly Action onNoSkittleReturned;

        public VKC(RFD teammate, SFD opponent, int maxFirstToServe, bool computerFirstToServe, IJD.GJD gameType, URB pditGame, Action onAnyTimeStraightToWin, Action onABCDStraightToWin, Action onOpponentSkeltered, Action onNewBonus, Action onNoSkittleReturned) : base(teammate, opponent, maxFirstToServe, gameType, pditGame, onNewBonus)
        {
            this.computerFirstToServe = computerFirstToServe;
            this.onAnyTimeStraightToWin = onAnyTimeStraightToWin;
            this.onABCDStraightToWin = onABCDStraightToWin;
            this.onOpponentSkeltered = onOpponentSkeltered;
            this.onNoSkittleReturned = onNoSkittleReturned;
        }

        protected override void ID()
        {
            // JW and QW are set before the tween starts; the tween gets 0.8 and 3 as its numeric
            // arguments, with easeInOutQuad and no looping.
            LLD.HLD.FB.JW = this.BB;
            LLD.HLD.FB.QW(BPB.DB);
            WLD target = LLD.HLD.FB;
            ZJ.JB(target, null, iTween.EaseType.easeInOutQuad, null, null, null, 0.8f, 3f, null, null, null, iTween.LoopType.none, null, null);
            ZKD.FB = true;
            this.UC = LLD.HLD.EB.IM<PJC>().WJ(this.BB, 1f);
            // AK is set after WJ returns, so the computerFirstToServe flag replaces whatever value
            // AK held.
            this.UC.AK = this.computerFirstToServe;
        }

        protected override void JD()
        {
            // Handlers are passed in the order UF, VF, WF, TF, SF.
            YED.WB(delegate (FJD f) {
                this.UF(f);
            }, delegate (FJD f, KHD g) {
                this.VF(f, g);
            }, delegate (FJD f) {
                this.WF(f);
            }, new FDD(this.TF), delegate (FJD f) {
                this.SF(f);
            });
        }

        protected override XZC KD()
        {
            return new KCD();
        }

        protected override FKB LD()
        {
            return new QYC(new QXB());
        }

        protected override void ND()
        {
            base.ND();
            this.onAnyTimeStraightToWin();
        }

        protected override void MD()
        {
            base.MD();
            this.onABCDStraightToWin();
        }

        protected override void PD()
        {
            base.PD();
            this.onNoSkittleReturned();
        }

        protected override void RD()
        {
            base.RD();
            this.onOpponentSkeltered();
        }
    }
}
