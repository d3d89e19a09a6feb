/*
 * Shared base for a match flow over a T. LC stores the setup in YB, releases the old WB through
 * UJ.AB and builds a new one from YB.UB, then creates the MLB controller ZB with this class's
 * callbacks and starts it with LE. In this class only LC assigns ZB, so it must run before any
 * delayed ZB call. ZD and YD first open a restart confirmation box. Only after the user confirms
 * do they reset or restart through ZB, with a short delay.
 */
using Dalvitro.Unity.TTT.DTO.Common;
using Dalvitro.Unity.TTT.DTO.Payload;
using Dalvitro.Unity.TTT.DTO.Request;
using Dalvitro.Unity.TTT.Runtime.BD;
using Dalvitro.Unity.TTT.Runtime.DD;
using Dalvitro.Unity.TTT.Runtime.EE;
using Dalvitro.Unity.TTT.Runtime.FE;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class YLC<T> : HBC where T:BEB
    {
        protected KDB WB;
        protected T XB;

        protected AAC YB;
        protected abstract string XC(BAD kind);
        protected abstract void YC();
        protected abstract void AD(TJD data);
        protected abstract void BD(TJD data);

        protected MLB ZB;
        protected YLC(FUD context) : base(context, true) {}
        protected YLC(SVB context) : base(context, true) {}

        protected override void QC() {
            base.QC();
            KAC.IAC.ID();
        }

        protected override void RC() {
            // Releases WB through UJ.AB without calling the base RC.
            UJ.AB(WB);
        }

        protected override void SC() {
            base.SC();
            KAC.IAC.JD(AB.HB);
        }

        protected void ZC() {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            ES.MB.ID().WB();
            UKD.AB(ZMC.CB, null, 1.1f);
        }

        protected virtual void ZC(SFD setup, IZ outcome) {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            ApplySetup(setup);
            // The setup is applied at once, but ZB.TG runs after a 0.5-second delay.
            NJ.AB(0.5f).BB(() => ZB.TG(outcome, XB));
        }

        protected virtual void CD() { }

        protected void YD(IZ outcome) {
            // CD runs before RestartMatch only on this path, so subclasses can hook restarts but
            // not resets.
            ConfirmRestart(() => { CD(); RestartMatch(outcome); });
        }

        protected void ZD(IZ outcome) {
            ConfirmRestart(() => { ResetMatch(outcome); });
        }

        protected void LD(string id, BAD kind, int finalScore) {
            // The match name comes from the subclass through XC(kind), and the score is set before
            // the LD overload receives the match.
            var match = AOC.VB(DB, id, kind, false, XC(kind));
            match.UC(finalScore);
            LD(match);
        }

        protected void LC(SFD setup) {
            KAC.IAC.HD(AB.HB);
            YB.FC = VFD.CC();
            YB.LC = true;
            ApplySetup(setup);
            UJ.AB(WB);
            WB = new KDB(YB.UB);
            // ZD and YD are passed as ZB's reset and restart callbacks, so each goes through the
            // confirmation box.
            ZB = new MLB(YB, XB, ID, ZD, YD, BD, AD, YC);
            ZB.LE();
        }

        private void ApplySetup(SFD setup) {
            YB.GC = setup;
            YB.XB = setup.XB;
            // XB and EC both start from the same setup value.
            YB.EC = setup.XB;
        }

        private void RestartMatch(IZ outcome) {
            LHB.IHB.YGB.FB();
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            NJ.AB(0.6f).BB(() => ZB.VG(outcome, XB));
        }

        private void ResetMatch(IZ outcome) {
            LHB.IHB.YGB.FB();
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            ES.MB.JE().WB();
            NJ.AB(0.6f).BB(() => ZB.WG(outcome, XB));
        }

        private void ConfirmRestart(System.Action onConfirm) {
            LHB.IHB.YGB.GB();
            PIB.GB.FB.HB();
            // onConfirm runs only when the box is confirmed. CloseRestartMessageBox closes the box
            // through JB.
            JB = DND.TX("RestartMessageBox", "Restart?", "You'll restart this match,\nnot the whole tournament.\n\nAre you sure you want to restart?", 0xC, onConfirm, CloseRestartMessageBox, null, true, true, 0xE, GND.CB);
        }

        private void CloseRestartMessageBox() {
            UJ.AB(JB);
        }
    }

}
