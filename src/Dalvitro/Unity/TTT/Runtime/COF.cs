/*
 * Runs the host's selection screen as the view for an XNF controller. NS builds the first panel
 * from panelFactory, and AU or BU later replace currentPanel and replay ShowPanel's step chain.
 * Disconnect-confirm and opponent-quit dialogs are created on demand, each given a completion
 * chain on KC. KQ reads from whichever panel is current, so its value changes when AU or BU
 * installs a new panel. XT and MS both move the voice chat widget, to the offsets −52 and 10
 * respectively.
 */
using System;

using Dalvitro;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.DTO;

using Lanrimex;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class COF : KVE<XNF>, JHB, YNF, ZDB, QCB, IDisposable
    {
        private static int instanceCount;

        private readonly PHB session;

        private readonly DHB widgetFactory;

        /// <summary>
        /// Must be set by PQ or QQ before NS runs, because NS invokes it once to build the first
        /// panel; nothing else here reads it.
        /// </summary>
        private Func<EGB> panelFactory;

        private CVF backButton;

        private QFB disconnectConfirm;

        /// <summary>
        /// Created only in XT, so ST checks it for null because ST can run before XT.
        /// </summary>
        private BPD.YOD backgroundEffect;

        private AI menuLayer;

        private NHB opponentQuitDialog;

        /// <summary>
        /// Set by NS, AU and BU; KQ, MS, XT and ShowPanel act on whichever panel it holds at the
        /// time of the call.
        /// </summary>
        private EGB currentPanel;

        private AXF connectionIndicator;

        private FEB voiceChat;

        /// <summary>
        /// Reads through currentPanel, so the result depends on which panel NS, AU or BU installed
        /// last.
        /// </summary>
        public JGB KQ
        {
            get
            {
                return this.currentPanel.KQ;
            }
        }

        public void YT(Action onConfirm, Action onCancel)
        {
            this.FQ();
            this.disconnectConfirm = this.widgetFactory.CreateDisconnectConfirm(onConfirm, onCancel);
            // QO 40 lies numerically between the panels' 10 and the opponent-quit dialog's 50.
            this.disconnectConfirm.QO = 40f;
            this.disconnectConfirm.TO(null);
        }

        public void AU(string opponentName)
        {
            this.FQ();
            // CreateMiniGameSelect hands the panel the callbacks YE.NH and YE.LH.
            this.currentPanel = this.CreateMiniGameSelect(opponentName);
            this.ShowPanel();
        }

        public void BU(RHB hostSession)
        {
            this.FQ();
            // QB, RB and LB are read from the session passed in, not from the stored session
            // field.
            this.currentPanel = this.CreateVersusConfig(hostSession.QB, hostSession.RB, hostSession.LB);
            this.ShowPanel();
        }

        public void ST(string opponentName)
        {
            this.FQ();
            // backgroundEffect exists only after XT, so this check lets ST run earlier.
            if (this.backgroundEffect != null)
            {
                this.backgroundEffect.CB(0f, 0.4f);
            }
            // FU is handed to the dialog as its action.
            this.opponentQuitDialog = this.widgetFactory.CreateOpponentQuit(opponentName, false, new Action(this.FU));
            this.opponentQuitDialog.QO = 50f;
            // Chains three steps that take a completion action: the dialog's SO, then
            // HideDisconnectConfirm, then ShowOpponentQuit, which passes disconnectConfirm to
            // IJ.AB before calling the quit dialog's RO.
            this.KC.EB(new Action<Action>(this.opponentQuitDialog.SO)).GB(new Action<Action>(this.HideDisconnectConfirm)).GB(new Action<Action>(this.ShowOpponentQuit)).FB(null);
        }

        public void PQ(string opponentName)
        {
            // The lambda captures opponentName, so the panel is built only when NS invokes
            // panelFactory, not now.
            this.panelFactory = (() => this.CreateMiniGameSelect(opponentName));
        }

        public void QQ(RHB hostSession)
        {
            // The whole hostSession is captured, so QB, RB and LB are read when NS invokes the
            // factory, not when QQ is called.
            this.panelFactory = (() => this.CreateVersusConfig(hostSession.QB, hostSession.RB, hostSession.LB));
        }

        /// <summary>
        /// Used as the opponent-quit dialog's action (see ST). Unlike JU, it assigns a new XJB to
        /// EGD.ZO and passes UTC.RB with YE.FH to TND.AB; both pass 1.1.
        /// </summary>
        public void FU()
        {
            this.FQ();
            EGD.ZO = new XJB();
            TND.AB(UTC.RB, new Action(YE.FH), 1.1f);
        }

        /// <summary>
        /// Reached from GOF.OnGameStarted once an FTE arrives after the mini game start message.
        /// </summary>
        public void JU()
        {
            this.FQ();
            TND.AB(UTC.TB, null, 1.1f);
        }

        /// <summary>
        /// Called by GOF.DB right after it passes the start message on. The voice chat target of
        /// −52 matches the offset NS gives it, and the background effect created here is the one ST
        /// and FR later use.
        /// </summary>
        public void XT()
        {
            this.FQ();
            this.currentPanel.LQ();
            this.backButton.HB();
            this.connectionIndicator.QK();
            NJ.XB(this.voiceChat, false);
            NJ.JB(this.voiceChat, null, iTween.EaseType.linear, null, null, null, new Nullable<float>(0.5f), null, new Nullable<float>(-(float)OG.BB(OG.BB(52f))), null, null, iTween.LoopType.none, null, null);
            this.backgroundEffect = BPD.AB(0f, 2f, 0.8f, null, 80f, null, null);
        }

        /// <summary>
        /// Unlike the guest view's MS, onComplete is not called directly: it is chained on KC after
        /// currentPanel.RO and GQ. Here the voice chat target is 10, against −52 in XT.
        /// </summary>
        protected override void MS(Action onComplete)
        {
            YE.DH();
            this.backButton.EB();
            this.connectionIndicator.NK();
            NJ.XB(this.voiceChat, false);
            NJ.JB(this.voiceChat, null, iTween.EaseType.linear, null, null, null, new Nullable<float>(0.5f), null, new Nullable<float>((float)OG.BB(OG.BB(10f))), null, null, iTween.LoopType.none, null, null);
            this.KC.EB(new Action<Action>(this.currentPanel.RO)).GB(new Action(this.GQ)).GB(onComplete).FB(null);
        }

        /// <summary>
        /// backgroundEffect and both dialogs can still be null here if XT, YT or ST never ran.
        /// </summary>
        protected override void FR()
        {
            this.LDB();
            IJ.AB(this.backgroundEffect);
            IJ.AB(this.menuLayer);
            IJ.AB(this.disconnectConfirm);
            IJ.AB(this.opponentQuitDialog);
        }

        protected override void NS()
        {
            // The back button calls YE.JH, and the connection indicator is handed
            // GetConnectionValue as a Func<float>.
            this.menuLayer = new AI("EventSelect", null, null, null, null, 1f);
            this.backButton = DVF.JB(this.menuLayer, new Action(YE.JH));
            // Both IG points share x (VHG.RB.LB minus 155 passed twice through NG.BB) and differ
            // only in y, at −15 and 61.
            this.connectionIndicator = new AXF(this.XE, this.menuLayer, new Func<float>(this.GetConnectionValue), new IG((float)VHG.RB.LB - (float)NG.BB(NG.BB(155f)), -(float)OG.BB(OG.BB(15f))), new IG((float)VHG.RB.LB - (float)NG.BB(NG.BB(155f)), (float)OG.BB(OG.BB(61f))), 0f);
            this.voiceChat = MD.DB<AHB>().TempWidgets.CreateVoiceChat(this.menuLayer, YE.CH.SB);
            // The −52 offset here is the same value XT later sends the voice chat back to.
            this.voiceChat.CM = IG.LB(new IG((float)VHG.SB - (float)NG.BB(NG.BB(278f)), -(float)OG.BB(OG.BB(52f))));
            // Throws NullReferenceException if neither PQ nor QQ has run, since panelFactory is
            // assigned nowhere else.
            this.currentPanel = this.panelFactory.Invoke();
            this.currentPanel.QO = 10f;
            // QO 10 matches ShowPanel, but SO gets null here, whereas ShowPanel gives it a
            // completion from its chain.
            this.currentPanel.SO(null);
        }

        private SGB CreateMiniGameSelect(string opponentName)
        {
            return this.widgetFactory.CreateMiniGameSelectHost(opponentName, new Action(YE.NH), new Action(YE.LH));
        }

        /// <summary>
        /// The versus panel receives YE.KH and YE.MH, which takes an MFB.
        /// </summary>
        private WIB CreateVersusConfig(LHB localPlayer, HEB remotePlayer, OFB options)
        {
            return this.widgetFactory.CreateVersusConfigHost(localPlayer, remotePlayer, options, new Action(YE.KH), new Action<MFB>(YE.MH));
        }

        private void ShowPanel()
        {
            this.currentPanel.QO = 10f;
            // Starts with KC.CB(0.3), then runs PreparePanel, the panel's RO and ShowControls,
            // each of which receives a completion action.
            this.KC.CB(0.3f).GB(new Action<Action>(this.PreparePanel)).GB(new Action<Action>(this.currentPanel.RO)).GB(new Action<Action>(this.ShowControls)).FB(null);
        }

        private void ShowOpponentQuit(Action onComplete)
        {
            IJ.AB(this.disconnectConfirm);
            this.opponentQuitDialog.RO(onComplete);
        }

        private void HideDisconnectConfirm(Action onComplete)
        {
            // With no confirm dialog, onComplete is called at once, so it is invoked on both
            // paths.
            if (this.disconnectConfirm != null)
            {
                this.disconnectConfirm.CP(onComplete);
                return;
            }
            onComplete();
        }

        private float GetConnectionValue()
        {
            // Read again on each call made by the indicator; the guest view reads DC through
            // YE.CH.OB instead.
            return this.session.OB.DC;
        }

        private void ShowControls(Action onComplete)
        {
            // This is the last step of ShowPanel's chain, and it leaves onComplete uncalled. It
            // uses 0.3 for the same three widgets that PreparePanel sets with 0.1.
            this.GQ();
            this.backButton.FB(0.3f);
            this.connectionIndicator.BY(0.3f);
            this.voiceChat.SN(0.3f);
        }

        private void PreparePanel(Action onComplete)
        {
            this.backButton.GB(0.1f);
            this.connectionIndicator.CY(0.1f);
            this.voiceChat.TN(0.1f);
            // onComplete goes to the panel's SO, so the chain continues through the panel rather
            // than from here.
            this.currentPanel.SO(onComplete);
        }
    }
}
