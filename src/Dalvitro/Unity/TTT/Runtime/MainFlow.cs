/*
 * Runs a two-player match session as a state machine. GCE holds the shared session objects and
 * swaps the current state through OP, which ends the old state before starting the new one.
 * HostContext builds a ClientSession and LocalContext builds a HostSession. Each context wires a
 * flow system and remote data, and CM then enters ActiveState through LS. The sync states trade a
 * JHE message with a 5-second limit. The result states trade JKE player info and show their window
 * once both the send and the receive finish, or when either 1-second limit runs out. TCE pairs a
 * local TremorComponent with a remote VirtualComponent and gives their hero contexts opposite
 * outcomes.
 */
using System;
using Dalvitro.Unity.TTT.Planning;
using Dalvitro.Unity.TTT.UI;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime {
    //-------------------------------------------------------------------------------------------------
    public sealed class ActiveState : YBE {
        /// <summary>
        /// Created in the constructor with ApplyBWon and ApplyWWon as callbacks, which lead to
        /// GE.GS and GE.MS. KN starts it through CM.
        /// </summary>
        private readonly UGE matchController;
        public ActiveState(GCE flow) : base(flow) {
            matchController = new UGE(this, flow.MR, flow.LR, flow.NR, ApplyBWon, ApplyWWon);
        }
        public override void PM() {
            GE.FS();
        }
        private void ApplyBWon() {
            GE.GS();
        }
        private void ApplyWWon() {
            GE.MS();
        }
        protected override void KN() {
            MR.FC();
            NR.TL();
            // When MR.CC is false, PM runs instead and returns early, so for this entry neither
            // matchController.CM nor GE.BS.TL is reached.
            if (!MR.CC) {
                PM();
                return;
            }
            matchController.CM();
            GE.BS.TL();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public abstract class CSState : YBE {
        protected CSState(GCE flow) : base(flow) {
        }
        public override void PM() {
            GE.FS();
        }
        public override void UK() { }
        public override void JN() { }

        /// <summary>
        /// IN only hands off to PR, while UK and JN are overridden as no-ops, so both sync
        /// subclasses ignore those two calls.
        /// </summary>
        public override void IN() {
            PR();
        }

        /// <summary>
        /// Shared completion path: ClientSyncState reaches it when the JHE message arrives, and
        /// HostSyncState reaches it when its own JHE send completes.
        /// </summary>
        protected void OnSynced() {
            FL.IB("************* OnSynced");
            if (KR) {
                return;
            }
            GE.BS.NN();
        }

        /// <summary>
        /// Both subclasses pass this as the handler paired with their 5.0 timeout. It is guarded by
        /// the same KR check as OnSynced.
        /// </summary>
        protected void OnSyncTimeout() {
            if (KR) {
                return;
            }
            GE.MS();
        }

        protected override void LN() {
            GE.BS.MK();
        }

        /// <summary>
        /// Subclasses register their JHE handler or send before calling this, so the handshake is
        /// already set up when HC(10000) and CS.CM run.
        /// </summary>
        protected override void KN() {
            MR.HC(10000u);
            GE.CS.CM();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class ClientSyncState : CSState {
        public ClientSyncState(GCE flow) : base(flow) { }

        protected override void KN() {
            // Listens for one JHE from the other side. OnSyncTimeout is paired with the 5.0 value.
            MR.IC<JHE>(OnSyncRequest)
                .DB(5.0f, OnSyncTimeout)
                .HB();
            base.KN();
        }

        private void OnSyncRequest(JHE msg) {
            OnSynced();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class HostSyncState : CSState {
        public HostSyncState(GCE flow) : base(flow) { }

        protected override void KN() {
            // Sends a fresh JHE. OnSynced follows the send, and OnSyncTimeout is paired with the
            // 5.0 value.
            MR.JC(new JHE()).DB(OnSynced).EB(5.0f, OnSyncTimeout).LB();
            base.KN();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class ZoneFightContext : IDisposable {
        private readonly OBE CameraLib;
        private readonly QAE ColorTransitionScreen;
        private readonly HM HndWin;

        /// <summary>
        /// HndWin is created first because CameraLib, both FK.DB calls and ColorTransitionScreen
        /// all receive it.
        /// </summary>
        public ZoneFightContext(OD hndRoot) {
            HndWin = new IM(LQ.LO.AB, LQ.KQ.HQ.BB, null).LB();
            CameraLib = OBE.CB(hndRoot, HndWin);
            FK.DB(FK.HB(hndRoot, "frame"), HndWin);
            FK.DB(FK.HB(hndRoot, "shadow"), HndWin);

            ColorTransitionScreen = new QAE(FK.HB(hndRoot, "multiplierX_L"), FK.HB(hndRoot, "multiplierX_R"), HndWin);
        }

        /// <summary>
        /// Releases the window handle, then the transition screen.
        /// </summary>
        public void Dispose() {
            HndWin.MB();
            ColorTransitionScreen.Dispose();
        }

        /// <summary>
        /// DB, EB, FB and HB forward to ColorTransitionScreen, while GB and IB forward to
        /// CameraLib. No state is kept here.
        /// </summary>
        public void DB() {
            ColorTransitionScreen.JB();
        }

        public void EB() {
            ColorTransitionScreen.KB();
        }

        public void FB(uint scoreP1) {
            ColorTransitionScreen.LB(scoreP1);
        }

        public void GB(float beta) {
            CameraLib.DB(beta);
        }

        public void HB(uint scoreP2) {
            ColorTransitionScreen.MB(scoreP2);
        }

        public void IB(float alpha) {
            CameraLib.EB(alpha);
        }
    }
    //-------------------------------------------------------------------------------------------------
    public abstract class GCE : EN {
        public TBE BS { get; private set; }
        public TCE LR { get; private set; }
        public OCB MR { get; private set; }
        public FBB CS { get; private set; }
        public GBB BM { get; private set; }
        /// <summary>
        /// The state that is currently running. Only OP assigns it, and it stays null until the
        /// first OP call.
        /// </summary>
        public YBE DS { get; private set; }
        public XCB NR { get; private set; }

        public abstract void QN();
        public abstract void RN();
        public abstract void SN();

        /// <summary>
        /// MR and CS are taken from prm's OB and PB, so every state and context reaching them
        /// through this flow shares those instances with prm.
        /// </summary>
        protected GCE(RC node, GBB prm, XCB refFlowSystem, TCE localData, TBE remoteData) : base(node) {
            NR = refFlowSystem;
            LR = localData;
            BS = remoteData;

            MR = prm.OB;
            CS = prm.PB;
            BM = prm;
        }

        /// <summary>
        /// Replaces CAD.YO with a new JDB. CentralSessionState.Finish reaches this through GE.
        /// </summary>
        public void YL() {
            CAD.YO = new JDB();
        }

        /// <summary>
        /// These hooks have empty bodies here, and KS ignores its argument. LS is the one with a
        /// body: it enters a new ActiveState through OP.
        /// </summary>
        public void ES() { }
        public void FS() { }
        public void GS() { }
        public void HS() { }
        public void IS() { }
        public void JS() { }
        public void KS(string errStr) { }
        public void LS() { OP(new ActiveState(this)); }
        public void MS() { }

        /// <summary>
        /// The previous state gets TM before DS is replaced, and the new state gets QM only after
        /// it is stored. For example, the first LS finds DS null, skips TM, stores the ActiveState
        /// and calls its QM.
        /// </summary>
        protected void OP(YBE state) {
            if (DS != null)
                DS.TM();
            DS = state;
            DS.QM();
        }
        
        /// <summary>
        /// Ends the current state through TM but leaves DS assigned.
        /// </summary>
        protected override void ZJ() {
            if (DS != null)
                DS.TM();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class HostSession : GCE {
        private readonly HBB refStateController;
        public HostSession(RC node, HBB prm, XCB refFlowController, TCE localData, VBE remoteData) : base(node, prm, refFlowController, localData, remoteData) {
            refStateController = prm;
        }

        public override void SN() { }
        public override void QN() { }
        /// <summary>
        /// Enters the sending side of the sync handshake: HostSyncState sends JHE rather than
        /// waiting for it.
        /// </summary>
        public override void RN() {
            OP(new HostSyncState(this));
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class ClientSession : GCE {
        private readonly IBB refStateController;
        public ClientSession(RC node, IBB prm, XCB refFlowController, TCE localData, TBE remoteData) : base(node, prm, refFlowController, localData, remoteData) {
            refStateController = prm;
        }

        public override void SN() { }
        public override void QN() { }
        /// <summary>
        /// Enters the waiting side of the sync handshake: ClientSyncState listens for JHE.
        /// </summary>
        public override void RN() {
            OP(new ClientSyncState(this));
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class HostContext : EN, TZ, IDisposable, ZCB, JZ {
        private readonly GCE sessionState;
        private readonly IBB refStateController;
        public HostContext(IBB sessionConfig, TCE localData, UAB sharedStateController) {
            refStateController = sessionConfig;
            // The flow system comes from CreateZoneFight(this) and is registered through IJ.BB
            // with this context. It is then shared by the remote data and the session.
            XCB refFlowSystem = IJ.BB<XCB>(sharedStateController.CreateZoneFight(this), this);

            // The remote data receives ApplyHwRetry as a callback, which forwards to ZL on the
            // current state.
            WBE refRemoteData = new WBE(this, sessionConfig.OB, refFlowSystem, localData.WN, localData.XN, sessionConfig.PB.EM, ApplyHwRetry);

            sessionState = new ClientSession(this, sessionConfig, refFlowSystem, localData, refRemoteData);

            BM = sessionConfig;
        }

        public GBB BM { get; private set; }

        /// <summary>
        /// UK and VK dereference sessionState.DS directly, so they rely on CM having already set a
        /// state through LS.
        /// </summary>
        public void UK() {
            sessionState.DS.UK();
        }

        public void VK() {
            sessionState.DS.IN();
        }

        /// <summary>
        /// Registers the "Zone Fight" QJB window and calls SIB.HB before LS enters ActiveState.
        /// </summary>
        public void CM() {
            IJ.BB<QJB>(HJB.GJB.FB("Zone Fight"), this);
            HJB.EJB.SIB.HB("Zone Fight");
            sessionState.LS();
        }

        private void ApplyHwRetry() {
            sessionState.DS.ZL();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class LocalContext : EN, TZ, IDisposable, ZCB, JZ {
        private readonly GCE sessionState;
        private readonly HBB refStateController;
        public LocalContext(HBB sessionConfig, TCE localData, UAB sharedStateController) {
            refStateController = sessionConfig;
            XCB refFlowSystem = IJ.BB<XCB>(sharedStateController.CreateZoneFight(this), this);

            VBE refRemoteData = new VBE(this, sessionConfig.OB, refFlowSystem, localData.WN, localData.XN, sessionConfig.PB.EM, ApplyHwRetry);

            sessionState = new HostSession(this, sessionConfig, refFlowSystem, localData, refRemoteData);

            // The FZD and CAE subscriptions are made in the constructor, before CM has set any
            // state. That is why ApplyHostId checks DS for null.
            ZO<FZD>(ApplyHostId);
            ZO<CAE>(ApplyPeerId);

            BM = sessionConfig;
        }
        public GBB BM { get; private set; }
        public void UK() {
            sessionState.DS.UK();
        }
        public void VK() {
            sessionState.DS.IN();
        }
        public void CM() {
            IJ.BB<QJB>(HJB.GJB.FB("Zone Fight"), this);
            HJB.EJB.SIB.HB("Zone Fight");
            // The MLE subscription on OB is made before LS, so from this point incoming MLE
            // messages reach the current state's JN.
            refStateController.OB.QC<MLE>(ApplyPeerMessage, this);
            sessionState.LS();
        }
        private void ApplyHostId(FZD msg) {
            if (sessionState.DS == null)
                return;

            sessionState.DS.PM();
        }
        private void ApplyPeerMessage(MLE msg) {
            sessionState.DS.JN();
        }
        /// <summary>
        /// Calls TB on the controller without looking at the current state.
        /// </summary>
        private void ApplyPeerId(CAE msg) {
            refStateController.TB();
        }
        private void ApplyHwRetry() {
            sessionState.DS.ZL();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class AcToken {
        /// <summary>
        /// CB counts the values added since the last EB. DB is their running sum, each value
        /// weighted by its position.
        /// </summary>
        public byte CB { get; private set; }
        public uint DB { get; private set; }

        public AcToken() { }

        /// <summary>
        /// Resets only the position counter. DB keeps its total.
        /// </summary>
        public void EB() {
            CB = 0;
        }

        /// <summary>
        /// The counter rises before the multiply, so positions start at 1. From CB=0 and DB=0,
        /// FB(3) gives CB=1 and DB=3, then FB(5) gives CB=2 and DB=13. CB wraps to 0 on the 256th
        /// call, and DB wraps in the default unchecked context.
        /// </summary>
        public void FB(byte val) {
            CB = (byte)(CB + 1);
            DB += (uint)val * CB;
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class ScoreContext {
        /// <summary>
        /// Holds the last score set through CB. ScoreResultState reads it as the remote score.
        /// </summary>
        public uint BB { get; private set; }

        public ScoreContext() { }

        public void CB(uint score) {
            BB = score;
        }
    }
    //-------------------------------------------------------------------------------------------------
    public class CharacterComponent : DY {
        private readonly WX HndModel;
        private byte nPower;
        private EY stateContext;
        private TBB nOption;
        /// <summary>
        /// Registers itself with the context through ZB, keeps that context as MB, and sets GB to
        /// 4.
        /// </summary>
        protected CharacterComponent(WX handle, HeroContext context) {
            HndModel = handle;
            context.ZB(this);
            MB = context;
            GB = 4;
        }

        public byte GB {
            get { return nPower; }
            private set { nPower = value; }
        }

        /// <summary>
        /// These properties read through to the WX model, and KB and NB also write back to it, so
        /// their values live in the model rather than in this component.
        /// </summary>
        public ushort HB {
            get { return HndModel.NB; }
        }

        public string IB {
            get { return HndModel.OB; }
        }

        public RBB JB {
            get { return HndModel.PB; }
        }

        public uint KB {
            get { return HndModel.QB; }
            set { HndModel.QB = value; }
        }

        public uint LB {
            get { return HndModel.RB; }
        }

        public EY MB {
            get { return stateContext; }
            private set { stateContext = value; }
        }

        public ushort NB {
            get { return HndModel.SB; }
            set { HndModel.SB = value; }
        }

        public TBB OB {
            get { return nOption; }
            private set { nOption = value; }
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class TremorComponent : CharacterComponent {
        private AcToken nIM;
        public TremorComponent(WX model, HeroContext sharedContext) : base(model, sharedContext) {
            // A fresh AcToken per component. ScoreResultState later reads its DB sum for the local
            // side.
            QB = new AcToken();
        }

        public AcToken QB {
            get { return nIM; }
            private set { nIM = value; }
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class VirtualComponent : CharacterComponent {
        private ScoreContext nIM;
        public VirtualComponent(WX model, HeroContext sharedContext) : base(model, sharedContext) {
            // A fresh ScoreContext per component. ScoreResultState later reads its BB as the
            // remote score.
            QB = new ScoreContext();
        }

        public ScoreContext QB {
            get { return nIM; }
            private set { nIM = value; }
        }
    }
    //-------------------------------------------------------------------------------------------------
    public abstract class HeroContext : FY<CharacterComponent> {
        /// <summary>
        /// RB starts at PBB.None until one of FC, GC, HC or IC is called.
        /// </summary>
        protected HeroContext(BZ node) : base(node) {
            RB = PBB.None;
        }

        public void FC() {
            DC(PBB.Trailing);
        }

        public void GC() {
            CC(PBB.Lost, 0);
        }

        public void HC() {
            CC(PBB.Won, 50);
        }

        /// <summary>
        /// The value is 50 × power, truncated by the byte cast. A power of 0.5 gives 25, 1.0 gives
        /// 50, and 0.99 gives 49.
        /// </summary>
        public void IC(float power) {
            CC(PBB.Leading, (byte)(50f * power));
        }

        /// <summary>
        /// Draw gets 5 and every other state gets 10.
        /// </summary>
        protected override byte YB(PBB state) {
            if (state == PBB.Draw) {
                return 5;
            }
            return 10;
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class RemoteHeroContext : HeroContext {
        public RemoteHeroContext(BZ node) : base(node) {
        }

        /// <summary>
        /// Copies a received player record into the base properties field by field, in the order
        /// that TCE.XS forwards it.
        /// </summary>
        public void LC(byte points, float beta, uint wire, LY userData, ushort? visual, byte power) {
            NB = points;
            PB = beta;
            QB = userData;
            SB = wire;
            UB = visual;
            WB = power;
        }

        /// <summary>
        /// Ignores val and clears UB to null.
        /// </summary>
        protected override void XB(ushort val) {
            UB = null;
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class TCE : EN, SCE {
        private readonly LEE WireContext;
        private readonly RemoteHeroContext GpbCtx;
        private LAD MT;
        private bool MX;
        private bool MW;
        private TremorComponent KX;
        private VirtualComponent LX;

        /// <summary>
        /// Each component is bound to its own context: the local TremorComponent to the LEE, and
        /// the remote VirtualComponent to the RemoteHeroContext. TN starts at LAD.ED.
        /// </summary>
        public TCE(bool primaryFlag, WX localModel, WX remoteModel, WBB refModel, BZ refNode, bool secondaryFlag) {
            WireContext = new LEE(refModel, refNode);
            GpbCtx = new RemoteHeroContext(refNode);

            WN = new TremorComponent(localModel, WireContext);
            XN = new VirtualComponent(remoteModel, GpbCtx);

            VN = primaryFlag;
            UN = secondaryFlag;
            TN = LAD.ED;
        }

        public LAD TN {
            get { return MT; }
            private set { MT = value; }
        }
        public bool UN {
            get { return MX; }
            private set { MX = value; }
        }
        public bool VN {
            get { return MW; }
            private set { MW = value; }
        }
        /// <summary>
        /// The explicit SCE members return the same component instances typed as DY.
        /// </summary>
        DY SCE.WN {
            get { return WN; }
        }

        public TremorComponent WN {
            get { return KX; }
            private set { KX = value; }
        }
        DY SCE.XN {
            get { return XN; }
        }
        public VirtualComponent XN {
            get { return LX; }
            private set { LX = value; }
        }

        public void RS() {
            WireContext.AC();
            GpbCtx.AC();
        }

        /// <summary>
        /// SS, TS, US and WS each pair a local call with the opposite remote call. For example, TS
        /// gives the remote context GC (Lost, value 0) while WS gives it HC (Won, value 50).
        /// </summary>
        public void SS(float power) {
            WireContext.FC();
            GpbCtx.IC(power);
        }

        public void TS() {
            WireContext.HC();
            GpbCtx.GC();
        }

        public void US(float power) {
            WireContext.IC(power);
            GpbCtx.FC();
        }

        public void WS() {
            WireContext.GC();
            GpbCtx.HC();
        }

        /// <summary>
        /// Forwards the other player's info from a JKE message to the remote context only.
        /// </summary>
        public void XS(byte points, float beta, uint wire, LY userData, ushort? visual, byte power) {
            GpbCtx.LC(points, beta, wire, userData, visual, power);
        }
    }
    //-------------------------------------------------------------------------------------------------
    public abstract class CentralSessionState : QBE {
        /// <summary>
        /// Completes only after both the JKE send and the JKE receive have finished. It then calls
        /// ShowResult.
        /// </summary>
        private readonly SyncBarrier budContext;
        /// <summary>
        /// Set once the result has been shown. It blocks a second PN and turns PM into a no-op from
        /// then on.
        /// </summary>
        private bool InActive;

        protected abstract void PN();

        protected CentralSessionState(MFE node) : base(node) {
            budContext = new SyncBarrier(ShowResult);
        }

        public override void PM() {
            if (InActive)
                return;

            GE.FS();
        }
        /// <summary>
        /// Unsubscribes first, so only one JKE is applied. It then stores the data through XS,
        /// passes the message to MR.EC and marks the receive half of the barrier.
        /// </summary>
        private void OnPlayerInfo(JKE msg) {
            MR.WC<JKE>(OnPlayerInfo);
            GE.LR.XS(msg.LF, msg.MF, msg.OF, msg.NF, msg.PF, msg.QF);
            MR.EC(msg, 1f, null, null);
            budContext.MarkReceived();
        }

        private void Finish() {
            GE.YL();
        }

        /// <summary>
        /// Builds JKE from the local component's context fields. Both the receive and the send have
        /// a 1-second limit that leads to OnPlayerInfoTimeout, and MarkSent marks the send half of
        /// the barrier.
        /// </summary>
        protected override void KN() {
            ((KZ)NR).WK();
            EY power = GE.LR.WN.MB;
            JKE msg = new JKE(power.NB, power.PB, power.SB, power.QB, power.UB, power.WB);
            MR.IC<JKE>(OnPlayerInfo)
                .DB(1f, OnPlayerInfoTimeout)
                .HB();
            MR.JC(msg).DB(budContext.MarkSent).EB(1f, OnPlayerInfoTimeout).LB();
        }

        /// <summary>
        /// Called either by the barrier or by a timeout. InActive makes PN run once even when both
        /// paths fire.
        /// </summary>
        private void ShowResult() {
            if (InActive)
                return;
            InActive = true;
            PN();
        }

        protected void OnDismissed() {
            Finish();
        }

        protected void OnContinue() {
            GE.QN();
        }

        protected void OnBack() {
            Finish();
        }

        /// <summary>
        /// Removes the JKE handler so a late reply is not applied, and shows the result with
        /// whatever data is already present.
        /// </summary>
        private void OnPlayerInfoTimeout() {
            MR.WC<JKE>(OnPlayerInfo);
            ShowResult();
        }

        private sealed class SyncBarrier {
            private readonly Action onReady;
            private bool isSent;
            private bool isReceived;

            public SyncBarrier(Action callback) {
                onReady = callback;
            }

            public void MarkSent() {
                isSent = true;
                TryComplete();
            }

            public void MarkReceived() {
                isReceived = true;
                TryComplete();
            }

            /// <summary>
            /// Fires on every Mark call made once both flags are set, with no reset. The owner's
            /// InActive guard absorbs any repeat.
            /// </summary>
            private void TryComplete() {
                if (isSent && isReceived) {
                    onReady();
                }
            }
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class ScoreResultState : CentralSessionState {
        public ScoreResultState(MFE node) : base(node) { }

        protected override void PN() {
            // The result window gets the local weighted sum from the AcToken DB and the remote
            // score from ScoreContext BB, together with the three callbacks.
            IJ.BB<LAB>(NR.NL(GE.BM, LR.WN, LR.XN, LR.WN.QB.DB, LR.XN.QB.BB, OnContinue, OnBack, OnDismissed), this);
        }

        protected override void KN() {
            base.KN();
            HJB.EJB.SIB.BB();
            YO(new VFB());
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class ZoneSessionState : CentralSessionState {
        private readonly string NF;
        public ZoneSessionState(MFE node, string idlobbyframe) : base(node) {
            NF = idlobbyframe;
        }

        protected override void PN() {
            // A null frame id is passed on as an empty string.
            string ctxId = NF ?? "";
            IJ.BB<LAB>(NR.LL(GE.BM, ctxId, LR.WN, LR.XN, OnContinue, OnBack, OnDismissed), this);
        }

        protected override void KN() {
            base.KN();
            HJB.EJB.SIB.EB();
            YO(new KFB());
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class ExitSessionState : QBE {
        public ExitSessionState(MFE node) : base(node) { }
        public override void PM() { }
        /// <summary>
        /// Calls LR.RS, which runs AC on both hero contexts, before opening the YK window built
        /// from the two components.
        /// </summary>
        protected override void KN() {
            HJB.EJB.SIB.AB();
            WK();
            LR.RS();
            IJ.BB<LAB>(((KZ)NR).YK(LR.WN, LR.XN, OnBack), this);
        }
        private void OnBack() {
            CAD.YO = new JDB();
            GE.YL();
        }
    }
    //-------------------------------------------------------------------------------------------------
    public sealed class LocalSessionState : RBE {
        private readonly IBB SQ;
        private ABB BW;
        public LocalSessionState(MFE node, IBB refModel) : base(node) {
            SQ = refModel;
        }

        protected override void KN() {
            base.KN();
            // The handle from QL is kept so that LN can hand it to IJ.AB when the state ends.
            BW = NR.QL(SQ);
        }

        protected override void LN() {
            IJ.AB(BW);
        }
    }
}
