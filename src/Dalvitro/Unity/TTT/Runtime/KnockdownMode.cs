/*
 * Runs one knockdown round. UC and TC each build a new QHC and a new KnockdownView, wiring the
 * view to this mode's JD, ID, WC and CB. KC saves progress by storing _info.HC() in an XUD and
 * returning it as CVD.Timed, and VC hands that value back to _info.GC. QC branches on _info.ZB and
 * then reports the result, and WC calls the item's OnFinished before the base finishing step.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KnockdownMode : IBC
    {
        private readonly KnockdownItem _item;
        private QHC _info;

        public KnockdownMode(SVB section, KnockdownItem item, bool isBonus) : base(section, isBonus)
        {
            _item = item;
        }

        public override void UC(SUD state)
        {
            // The QHC gets the package's HE value, the item's target count, and the item's FC, JC
            // and HC, in that order.
            _info = new QHC(this.PB.HE(), _item.TargetCount, _item.FC, _item.JC, _item.HC);
            this.QB = new KnockdownView(_item, _info, this.PB, JD, ID, WC, CB);
            base.UC(state);
        }

        public override CVD KC()
        {
            XUD state = new XUD();
            state.MB = _info.HC();
            KC(state);
            this.QB.AD(state);
            CVD result = new CVD();
            result.Timed = state;
            return result;
        }

        protected override void TC()
        {
            _info = new QHC(this.PB.HE(), _item.TargetCount, _item.FC, _item.JC, _item.HC);
            this.QB = new KnockdownView(_item, _info, this.PB, JD, ID, WC, CB);
            // The view's XC is passed to MC.EB and its WC to GB on that result, and the chain ends
            // with FB(null).
            Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(this.QB.XC)).GB(new Action<Action>(this.QB.WC)).FB(null);
        }

        protected override void QC()
        {
            base.QC();
            this.MD(_info.ZB);
            // When ZB is exactly 1, base.SC and KAC.IAC.DD run. Any other value goes to FD.
            // ReportResult follows in both cases.
            if (_info.ZB == 1)
            {
                base.SC();
                KAC.IAC.DD();
            }
            else
            {
                FD();
            }
            this.ReportResult();
        }

        protected override void WC()
        {
            // OnFinished is invoked without a null check, so it has to be assigned before WC runs.
            _item.OnFinished(_info);
            // When ZB is 2 or less, PIB.GB.FB.FB is called. From 3 up, PIB.GB.FB.DB is called.
            if (_info.ZB <= 2)
            {
                PIB.GB.FB.FB();
            }
            else
            {
                PIB.GB.FB.DB();
            }
            base.WC();
        }

        protected override void VC(SUD state)
        {
            // The cast expects the state that KC builds, which is always an XUD.
            XUD knockdownState = (XUD)state;
            _info.GC(knockdownState.MB);
        }

        private void ReportResult()
        {
            // The score comes from ED over CC and YB. The result carries AC, BC and the code
            // CVB.FB derives from BC, plus XB against the item's target count, before it goes to
            // LD.
            int score = this.ED(_info.CC, _info.YB);
            string code = CVB.FB(_info.BC);
            AOC result = AOC.VB(this.DB, _info.AC, _info.BC, false, code);
            result.UC(score);
            result.QC(_info.XB, _item.TargetCount);
            this.LD(result);
        }
    }
}
