/*
 * Runs the guest's waiting screen as the view for a UNF controller. NS builds only the layer, back
 * button, connection indicator and voice chat. Panels come later from INF, which calls ZT, AU or
 * BU for the first selection, CU, DU or EU when the selection type changes, and HU when it does
 * not. ShowPanel installs a panel directly, while SwapPanel chains the new panel's SO, the old
 * panel's CP and Dispose, and then the new panel's RO. The constructor sets the controller's RD to
 * this view.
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
    public sealed class WNJ : KVE<UNF>, DGB, VNF, ZDB, QCB, IDisposable
    {
        private static int instanceCount;

        private readonly DHB widgetFactory;

        private CVF backButton;

        private QFB disconnectConfirm;

        private AI menuLayer;

        private NHB opponentQuitDialog;

        /// <summary>
        /// Null until the first BTE reaches INF; NQ, HU and FR use it.
        /// </summary>
        private KGB currentPanel;

        private AXF connectionIndicator;

        private FEB voiceChat;

        public void YT(Action onConfirm, Action onCancel)
        {
            this.FQ();
            this.disconnectConfirm = this.widgetFactory.CreateDisconnectConfirm(onConfirm, onCancel);
            // QO 30 here, against 40 in the host view's YT and 50 for the opponent-quit dialog.
            this.disconnectConfirm.QO = 30f;
            this.disconnectConfirm.TO(null);
        }

        public void ZT(string opponentName)
        {
            // ZT, AU and BU install their panel with ShowPanel; CU, DU and EU build the same kinds
            // of panel but go through SwapPanel.
            NGB panel = this.widgetFactory.CreateEventTypeSelectGuest(opponentName);
            this.ShowPanel(panel);
        }

        public void AU(string opponentName)
        {
            RGB panel = this.widgetFactory.CreateMiniGameSelectGuest(opponentName);
            this.ShowPanel(panel);
        }

        public void BU(HEB localPlayer, HEB remotePlayer, OFB options)
        {
            THB panel = this.widgetFactory.CreateVersusConfigGuest(localPlayer, remotePlayer, options);
            this.ShowPanel(panel);
        }

        public void ST(string opponentName)
        {
            this.FQ();
            // Unlike the host view, no background effect is touched here; FU is the dialog's
            // action.
            this.opponentQuitDialog = this.widgetFactory.CreateOpponentQuit(opponentName, false, new Action(this.FU));
            this.opponentQuitDialog.QO = 50f;
            // Same chain as the host view: the dialog's SO, then HideDisconnectConfirm, then
            // ShowOpponentQuit.
            this.KC.EB(new Action<Action>(this.opponentQuitDialog.SO)).GB(new Action<Action>(this.HideDisconnectConfirm)).GB(new Action<Action>(this.ShowOpponentQuit)).FB(null);
        }

        public void NQ()
        {
            // Called by RNF just before it switches to a start state.
            this.currentPanel.NQ();
        }

        public void CU(string opponentName)
        {
            NGB panel = this.widgetFactory.CreateEventTypeSelectGuest(opponentName);
            this.SwapPanel(panel);
        }

        public void DU(string opponentName)
        {
            RGB panel = this.widgetFactory.CreateMiniGameSelectGuest(opponentName);
            this.SwapPanel(panel);
        }

        public void EU(HEB localPlayer, HEB remotePlayer, OFB options)
        {
            THB panel = this.widgetFactory.CreateVersusConfigGuest(localPlayer, remotePlayer, options);
            this.SwapPanel(panel);
        }

        /// <summary>
        /// The opponent-quit dialog's action: it assigns a new XJB to EGD.ZO and passes UTC.RB and
        /// YE.FH to TND.AB with 1.1.
        /// </summary>
        public void FU()
        {
            this.FQ();
            EGD.ZO = new XJB();
            TND.AB(UTC.RB, new Action(YE.FH), 1.1f);
        }

        /// <summary>
        /// QNF hands this to KB.PC as the callback that goes with the FTE it sends.
        /// </summary>
        public void GU()
        {
            this.FQ();
            TND.AB(UTC.TB, null, 1.1f);
        }

        /// <summary>
        /// INF calls this when a BTE carries the same JGB type as the previous one, so the current
        /// panel is kept and handed the selection through OQ.
        /// </summary>
        public void HU(JGB selection)
        {
            this.currentPanel.OQ(selection);
        }

        public void IU()
        {
            TR.MB.ID().WB(0f);
        }

        /// <summary>
        /// onComplete is called directly at the end, with nothing chained on KC, unlike the host
        /// view; the voice chat target is 10.
        /// </summary>
        protected override void MS(Action onComplete)
        {
            YE.DH();
            this.backButton.EB();
            this.connectionIndicator.NK();
            NJ.XB(this.voiceChat, false);
            NJ.JB(this.voiceChat, null, iTween.EaseType.linear, null, null, null, new Nullable<float>(0.5f), null, new Nullable<float>((float)OG.BB(OG.BB(10f))), null, null, iTween.LoopType.none, null, null);
            onComplete();
        }

        /// <summary>
        /// Unlike the host view's FR, currentPanel is included; any of these fields can still be
        /// null if no panel or dialog was created.
        /// </summary>
        protected override void FR()
        {
            this.LDB();
            IJ.AB(this.menuLayer);
            IJ.AB(this.disconnectConfirm);
            IJ.AB(this.opponentQuitDialog);
            IJ.AB(this.currentPanel);
        }

        protected override void NS()
        {
            // No panel is made here; the first one comes from INF through ZT, AU or BU.
            this.menuLayer = new AI("MultiplayerMenu", null, null, null, null, 1f);
            // The back button calls YE.EH, the same method the constructor passes to NDB.
            this.backButton = DVF.JB(this.menuLayer, new Action(YE.EH));
            // Both IG points share x (VHG.RB.LB minus 155 passed through NG.BB) and differ only in
            // y, at −15 and 61, as in the host view.
            this.connectionIndicator = new AXF(this.XE, this.menuLayer, new Func<float>(this.GetConnectionValue), new IG((float)VHG.RB.LB - (float)NG.BB(NG.BB(155f)), -(float)OG.BB(OG.BB(15f))), new IG((float)VHG.RB.LB - (float)NG.BB(NG.BB(155f)), (float)OG.BB(OG.BB(61f))), 0f);
            this.voiceChat = MD.DB<AHB>().TempWidgets.CreateVoiceChat(this.menuLayer, YE.CH.SB);
            this.voiceChat.CM = IG.LB(new IG((float)VHG.SB - (float)NG.BB(NG.BB(278f)), -(float)OG.BB(OG.BB(52f))));
        }

        private void ShowPanel(KGB panel)
        {
            // INF reaches this path only while its stored selection is null, that is, for the
            // first panel.
            this.currentPanel = panel;
            this.currentPanel.QO = 10f;
            this.currentPanel.TO(null);
        }

        private void SwapPanel(KGB panel)
        {
            // The old panel is kept in a local because currentPanel is overwritten before the
            // chain runs, and CP and Dispose must reach the old panel, not the new one.
            KGB previousPanel = this.currentPanel;
            this.currentPanel = panel;
            this.currentPanel.QO = 10f;
            // Uses 0.1 here and 0.3 in ShowControls, the same pair the host view uses.
            this.backButton.GB(0.1f);
            this.connectionIndicator.CY(0.1f);
            this.voiceChat.TN(0.1f);
            // Order: the new panel's SO, the old panel's CP, its Dispose, the new panel's RO, then
            // ShowControls. Dispose and ShowControls are plain actions with no completion
            // parameter.
            this.KC.EB(new Action<Action>(panel.SO)).GB(new Action<Action>(previousPanel.CP)).GB(new Action(previousPanel.Dispose)).GB(new Action<Action>(panel.RO)).GB(new Action(this.ShowControls)).FB(null);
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
            // Reads DC through YE.CH.OB on each call rather than from a stored session.
            return YE.CH.OB.DC;
        }

        private void ShowControls()
        {
            // Takes no completion action because it is the last step of SwapPanel's chain.
            this.backButton.FB(0.3f);
            this.connectionIndicator.BY(0.3f);
            this.voiceChat.SN(0.3f);
        }

        public WNJ(UNF controller, DHB widgetFactory) : base(controller)
        {
            this.widgetFactory = widgetFactory;
            // UNF.PD passes RD to INF, so INF's view calls land here. NDB receives controller.EH,
            // which forwards to the current HNF state's HB.
            controller.RD = this;
            this.NDB(new Action(controller.EH));
        }
    }
}
