/*
 * Builds and animates a selection view over an RSF controller, and defines two controllers, RSF
 * and SSF, that close their views through the view's FQ and CP members. QSF registers itself as
 * its controller's RD before MDB runs. NS creates the root, panel, game list, avatar, header and
 * cancel button, and FR releases them. RSF sends EJ straight to its cancel callback, while FJ,
 * which the header and picture are given, hides the view first and calls back only once the hide
 * has finished. SSF listens for three event types and treats any of them as a decline.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class QSF : KVE<RSF>, SGB, EGB, PSF, ZDB
    {
        private readonly string hostName;
        private readonly KUF texts;
        private readonly TDF settings;
        private HM avatar;
        private OD root;
        private CHC panel;
        private JZE gameList;
        private GVF cancelButton;
        private TOD header;

        public QSF(RSF i, string n, TDF o, KUF p) : base(i)
        {
            this.hostName = n;
            this.settings = o;
            this.texts = p;
            // Assigned before MDB so the controller already points at this view when MDB runs.
            i.RD = this;
            this.MDB();
        }

        public JGB KQ
        {
            get
            {
                return YE.get_XI();
            }
        }

        public void CP(System.Action i)
        {
            TR.MB.FD().WB(0f);
            // Moves the panel by -VHG.SB over 0.4s and hands the caller's callback to the tween,
            // so it runs only when that move ends; the header and cancel button go out alongside
            // it.
            ZH.QB(this.panel, null, iTween.EaseType.easeInQuad, null, null, new float?(0.4f), new float?(-VHG.SB), null, null, iTween.LoopType.none, i, null);
            this.header.XQ(0f, 0.4f);
            this.cancelButton.NB(null);
            OOD.GB();
        }

        /// <summary>
        /// Hides only the header and cancel button, leaving the panel in place and invoking no
        /// callback.
        /// </summary>
        public void LQ()
        {
            this.cancelButton.NB(null);
            this.header.XQ(0f, 0.4f);
        }

        protected override void MS(System.Action i)
        {
            // UM.KB combines the scaled values 150 and 220, and the result becomes the offset
            // passed to the panel tween.
            NG offset = UM.KB<NG>(NG.BB(150f), NG.BB(220f));
            ZH.QB(this.panel, null, iTween.EaseType.easeOutQuad, null, null, new float?(0.4f), null, new float?(NG.BB(offset)), null, iTween.LoopType.none, i, null);
            this.header.VQ(0.4f, 0.4f, true, null);
            this.cancelButton.MB(null);
            TR.MB.GD().WB(0f);
            OOD.KB(this.texts.get_DB().get_IB(), null);
        }

        protected override void FR()
        {
            IJ.AB(this.root);
            IJ.AB(this.cancelButton);
            IJ.AB(this.gameList);
            EM.AB<HM>(this.avatar);
        }

        protected override void NS()
        {
            this.root = new AI("MiniGameSelectHostView", null, EG.CB(new EG(0f, 0f)), null, null, base.QO + 1f);
            this.panel = this.CreatePanel();
            // The list takes the panel as its parent, the count 5, the host name and the base's VE
            // and WE, so the panel must be created first.
            this.gameList = new JZE(this.panel, 5, this.hostName, KVE<RSF>.VE, KVE<RSF>.WE, this.settings, this.texts);
            this.avatar = new IM(Dalvitro.Unity.TTT.Runtime.LQ.LO.BB, KVE<RSF>.WE.get_GB().get_JB(), null).LB();
            this.header = TOD.YX(new System.Action(YE.FJ), this.texts.get_EB().get_IB(), null, new float?(80f), null, new float?(OG.BB(OG.BB(50f))), this.root, 4f);
            RD picture = ZH.JB(JVF.FB(this.header, this.avatar.OB, new OH?(WUE.CB), default(IG), null, default(Vector3), 2f, 1f, "Picture", 0), new System.Action(YE.FJ));
            this.cancelButton = new IVF(this.texts.get_BB().get_IB(), OG.BB(OG.BB(50f)), new System.Action(this.OnCancel), this.root, 4f);
            ((OD) picture).YL = IG.LB(new IG(((AI) this.header).CN.DB - picture.CN.DB - NG.BB(NG.BB(20f)), OG.BB(OG.BB(20f))));
            ZH.PB(this.panel, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
        }

        private CHC CreatePanel()
        {
            Material material = new Material(Dalvitro.Unity.TTT.Runtime.LQ.LO.JO.MB);
            material.SetTexture("_MainTex", Dalvitro.Unity.TTT.Runtime.LQ.KQ.OO.MO.AB);
            material.SetTexture("_SubTex", Dalvitro.Unity.TTT.Runtime.LQ.KQ.OO.MO.DB);
            material.SetFloat("_XVert", 0.25f);
            return CHC.XR(MG.CB(new MG(50f, 74f)), 24, 10, material, "Panel", this.root, 0f, null);
        }

        private void OnCancel()
        {
            TR.MB.ID().WB(0f);
            YE.EJ();
        }
    }

    public sealed class RSF : VGC<PSF>
    {
        private readonly System.Action onCancel;
        private readonly System.Action onClosed;
        private JGB state;

        /// <summary>
        /// Mind the argument order: i is the closed callback and n the cancel callback.
        /// </summary>
        public RSF(System.Action i, System.Action n) : base(true)
        {
            this.onClosed = i;
            this.onCancel = n;
            // State starts as RTE(0); the view's KQ returns this value.
            this.set_XI(new RTE(0));
        }

        [System.Runtime.CompilerServices.SpecialName]
        public JGB get_XI()
        {
            return this.state;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_XI(JGB i)
        {
            this.state = i;
        }

        public void EJ()
        {
            ((ZDB) base.RD).FQ();
            this.onCancel();
        }

        public void FJ()
        {
            ((ZDB) base.RD).FQ();
            // Chains the view's CP hide with OnHidden, so AE and the closed callback run only
            // after the hide completes.
            KC.EB(new Action<System.Action>(base.RD.CP)).GB(new Action(this.OnHidden)).FB(null);
        }

        private void OnHidden()
        {
            base.AE();
            this.onClosed();
        }
    }

    public sealed class SSF : VGC<TSF>
    {
        private readonly System.Action onDecline;
        private readonly System.Action onConfirm;
        private readonly TC subscriptions;

        /// <summary>
        /// i is the confirm callback and n the decline callback; o goes unchanged to the base.
        /// </summary>
        public SSF(System.Action i, System.Action n, bool o) : base(o)
        {
            this.onConfirm = i;
            this.onDecline = n;
            this.subscriptions = new TC();
            // Each of the three event types, whatever its payload, ends in OnInterrupted, which is
            // a decline with the CP hide.
            ZC.YC.WC<YFE>(new System.Action<YFE>(this.OnInterruptEvent), this.subscriptions);
            ZC.YC.WC<DGE>(new System.Action<DGE>(this.OnInterruptEvent), this.subscriptions);
            ZC.YC.WC<OFE>(new System.Action<OFE>(this.OnInterruptEvent), this.subscriptions);
        }

        public void HJ()
        {
            // Confirms through the view's AV, which fades the buttons and waits before hiding; CG
            // confirms with the plain CP hide.
            this.Close(this.onConfirm, new Action<System.Action>(base.RD.AV));
        }

        public void DF()
        {
            this.Close(this.onDecline, new Action<System.Action>(base.RD.CP));
        }

        public void CG()
        {
            this.Close(this.onConfirm, new Action<System.Action>(base.RD.CP));
        }

        private void Close(System.Action i, Action<System.Action> n)
        {
            // Disposed first so that an interrupt event arriving during the hide cannot start a
            // second close.
            this.subscriptions.Dispose();
            ((ZDB) base.RD).FQ();
            // The outcome callback runs at once, before the hide animation starts; AE runs only
            // after the hide.
            i();
            KC.EB(n).GB(new Action(base.AE)).FB(null);
        }

        private void OnInterrupted()
        {
            this.Close(this.onDecline, new Action<System.Action>(base.RD.CP));
        }

        protected override void QD()
        {
            this.subscriptions.Dispose();
        }

        private void OnInterruptEvent(YFE i)
        {
            this.OnInterrupted();
        }

        private void OnInterruptEvent(DGE i)
        {
            this.OnInterrupted();
        }

        private void OnInterruptEvent(OFE i)
        {
            this.OnInterrupted();
        }
    }
}
