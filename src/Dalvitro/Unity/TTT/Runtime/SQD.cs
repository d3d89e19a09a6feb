/*
 * Wraps a single dialog object, created once at 15 by 11 with depth 15. Each public show method
 * builds a content object (XOF, or XDF for JB) from a title/body pair in texts plus callbacks, and
 * passes it through Show to dialog.HW. OnShown runs after that and creates the shared overlay if
 * it is absent. DB closes the dialog, runs onClosed and fades the overlay out before dropping it.
 * Dispose frees both objects.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SQD : IDisposable
    {
        private readonly EEF dialog;
        private readonly WKF texts;
        /// <summary>
        /// Null until the first OnShown. DB and Dispose set it back to null, so the next OnShown
        /// creates a new one.
        /// </summary>
        private XID.WID overlay;
        public SQD (WKF texts)
        {
            this.texts = texts;
            Int32 width = 15;
            Int32 height = 11;
            Single depth = 15f;
            EEF created = EEF.XR(width, height, (WDF) new WOF(), default(Nullable<IG>), (OD) null, (KJ) null, depth, "Dialogue");
            this.dialog = created;
        }

        /// <summary>
        /// onClosed runs inside the close callback passed to CR, followed by ZC.WC.IB. If no
        /// overlay exists, the method returns before reaching the fade.
        /// </summary>
        public void DB (Action onClosed = null)
        {
            EEF current = this.dialog;
            current.CR((new Action(delegate ()
            {
                EWF.AB(onClosed);
                ZC.WC.IB();
            })));
            TR.MB.ED().WB(0f);
            if ((object)this.overlay == null)
            {
                return;
            }
            // Calls CB(0f, 0.4f) on the overlay, then drops the reference, so a dialog shown later
            // builds a fresh overlay.
            this.overlay.CB(0f, 0.4f);
            this.overlay = null;
        }

        public void Dispose ()
        {
            FWF.AB((IDisposable)this.dialog);
            FWF.AB((IDisposable)this.overlay);
            this.overlay = null;
        }

        /// <summary>
        /// Unlike the other XOF builders, this one passes no FG.BB value. FB, GB, HB, IB and KB
        /// pass 470, and LB passes 400.
        /// </summary>
        public void EB (Action a)
        {
            WDF content = (WDF) new XOF(this.texts.IB.IB, this.texts.HB.IB, a, default(Nullable<Single>), false, default(Nullable<OH>), (Action) null);
            this.Show(content);
        }

        public void FB (Action a)
        {
            WDF content = (WDF) new XOF(this.texts.FB.IB, this.texts.EB.IB, a, new Nullable<Single>(FG.BB(FG.BB(470f))), false, default(Nullable<OH>), (Action) null);
            this.Show(content);
        }

        public void GB (Action a)
        {
            WDF content = (WDF) new XOF(this.texts.DC.IB, this.texts.CC.IB, a, new Nullable<Single>(FG.BB(FG.BB(470f))), false, default(Nullable<OH>), (Action) null);
            this.Show(content);
        }

        public void HB (Action a)
        {
            WDF content = (WDF) new XOF(this.texts.NB.IB, this.texts.MB.IB, a, new Nullable<Single>(FG.BB(FG.BB(470f))), false, default(Nullable<OH>), (Action) null);
            this.Show(content);
        }

        public void IB (Action a)
        {
            WDF content = (WDF) new XOF(this.texts.RB.IB, this.texts.QB.IB, a, new Nullable<Single>(FG.BB(FG.BB(470f))), false, default(Nullable<OH>), (Action) null);
            this.Show(content);
        }

        /// <summary>
        /// The body text comes from formatting UB.IB with a as the only argument. XDF also takes
        /// VB.IB and two callbacks: b is passed after the texts and c last.
        /// </summary>
        public void JB (String a, Action b, Action c)
        {
            WKF source = this.texts;
            Object[] formatArgs = new Object[]
            {
                a
            };
            WDF content = (WDF) new XDF(source.WB.IB, VWF.CB(source.UB.IB, formatArgs), source.VB.IB, b, new Nullable<Single>(FG.BB(FG.BB(470f))), true, new Nullable<OH>(TKD.BB), c);
            this.Show(content);
        }

        public void KB (String a, Action b)
        {
            WKF source = this.texts;
            Object[] formatArgs = new Object[]
            {
                a
            };
            WDF content = (WDF) new XOF(source.YB.IB, VWF.CB(source.XB.IB, formatArgs), b, new Nullable<Single>(FG.BB(FG.BB(470f))), false, new Nullable<OH>(TKD.BB), (Action) null);
            this.Show(content);
        }

        public void LB (Action a)
        {
            WDF content = (WDF) new XOF(this.texts.PC.IB, this.texts.OC.IB, a, new Nullable<Single>(FG.BB(FG.BB(400f))), false, default(Nullable<OH>), (Action) null);
            this.Show(content);
        }

        private void Show (WDF content)
        {
            this.dialog.HW(content, new Action(this.OnShown));
        }

        private void OnShown ()
        {
            // Creating the overlay only when it is absent means repeated shows without a DB in
            // between reuse one overlay.
            if ((object)this.overlay == null)
            {
                this.overlay = XID.BB(0f, 0.4f, 0.9f, 14f, (Action) null, (Action) null);
            }
            this.dialog.JBB((Action) null);
            TR.MB.FD().WB(0f);
        }
    }
}
