/*
 * Provides a generic base for a match screen that sets up shared state and then drives an SKB
 * controller through start, restart and reset. LC fills the shared YB state, replaces the WB
 * object and builds ZB. ZC(player, options), RestartMatch and ResetMatch each call BD.YC.HB and
 * then hand options and XB to one ZB method (RG, TG or UG) through NJ.AB(...).BB. Restart and
 * reset are reached only through ConfirmRestart, which opens a message box and runs the chosen
 * action on confirm. Subclasses supply the popup titles and the result callbacks that LC passes
 * into ZB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using BB;
    using BD;
    using BD.AH;
    using UnityEngine;

    public abstract class ELC<A> : NAC where A : MDB {
        protected VCB WB;
        protected A XB;
        protected GZB YB;
        protected SKB ZB;
        protected ELC(KTD context) : base(context, true) {}
        protected ELC(YUB context) : base(context, true, null) {}
        protected abstract string XC(HZC type);
        protected abstract void YC();
        protected abstract void AD(ZID result);
        protected abstract void BD(ZID result);

        protected override void QC() {
            base.QC();
            QZB.OZB.ID();
        }

        protected override void RC() {
            UJ.AB(this.WB);
        }

        protected override void SC() {
            base.SC();
            QZB.OZB.JD(this.AB.HB);
        }

        protected void ZC() {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();

            ES.MB.ID().WB(0);

            AKD.AB(FMC.CB, null, 1.1f);
        }

        protected virtual void ZC(YED player, UY options) {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            SetPlayer(player);

            NJ.AB(.5f)
                .BB(() => ZB.RG(options, XB));
        }

        protected virtual void CD() {}

        /// <summary>
        /// CD runs before RestartMatch, so a subclass that overrides this empty hook can act before
        /// the restart is queued; ZD below does not call it.
        /// </summary>
        protected void YD(UY options) {
            ConfirmRestart(() => {
                CD();
                RestartMatch(options);
            });
        }

        protected void ZD(UY options) {
            ConfirmRestart(() => ResetMatch(options));
        }

        protected void LD(string message, HZC type, int count) {
            var owner = DB;
            var text = message;
            var kind = type;
            var title = XC(type);

            var popup = GNC.VB(owner, text, kind, false, title);
            popup.UC(count);

            LD(popup);
        }

        /// <summary>
        /// ZB is assigned only here in this class, so this has to run before ZC(player, options),
        /// YD or ZD, which all use it.
        /// </summary>
        protected void LC(YED player) {
            QZB.OZB.HD(AB.HB);

            YB.FC = BFD.CC();
            YB.LC = true;
            SetPlayer(player);

            // The previous WB goes to UJ.AB before a new VCB is built from YB.UB; RC hands the
            // current one to UJ.AB the same way.
            UJ.AB(this.WB);
            this.WB = new VCB(this.YB.UB);
            // ZD and YD are passed to SKB as handlers, so whenever SKB invokes them they still go
            // through ConfirmRestart.
            ZB = new SKB(YB, XB, ID, ZD, YD, BD, AD, YC);

            ZB.JE();
        }

        private void SetPlayer(YED player) {
            YB.GC = player;
            YB.XB = player.XB;
            YB.EC = player.XB;
        }

        private void RestartMatch(UY options) {
            RGB.OGB.EGB.FB();

            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();

            NJ.AB(.6f)
                .BB(() => ZB.TG(options, XB));
        }

        private void ResetMatch(UY options) {
            RGB.OGB.EGB.FB();

            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();

            // Only the reset path calls WB(0) on ES.MB.JE(); restart leaves it as it is.
            ES.MB.JE()
                .WB(0);

            NJ.AB(.6f)
                .BB(() => ZB.UG(options, XB));
        }

        private void ConfirmRestart(Action onConfirm) {
            RGB.OGB.EGB.GB();
            VHB.GB.FB.HB();

            // The returned box is kept in JB so that CloseRestartMessageBox, passed as the second
            // callback, can hand it to UJ.AB.
            JB = JMD.WW("RestartMessageBox",
                        "Restart?",
                        "You'll restart this match,\nnot the whole tournament.\n\nAre you sure you want to restart?",
                        12,
                        onConfirm,
                        CloseRestartMessageBox,
                        null,
                        true,
                        true,
                        14,
                        MMD.CB);
        }

        private void CloseRestartMessageBox() {
            UJ.AB(this.JB);
        }
    }
}
