/*
 * Drives a state machine for one match view. The constructor builds one instance of each state
 * type, keeps one of them as current, and subscribes handlers on two message sources: the static
 * hub BD.AD and the channel taken from the BAB passed in. Most incoming messages are forwarded to
 * a method on the current state, and some first write results through FD or publish a follow-up
 * message on the hub. Callers switch states through NC or its helper methods, which run the old
 * state's DC exit call before the new state's ZB entry call. Dispose removes the subscriptions and
 * runs the current state's DC.
 */
namespace A
{
    using CatlikeCoding.TextBox;
    using Dalvitro.Unity.TTT.Runtime;
    using Lanrimex.Core.Diagnostics;
    using System;

    [Logger(default(LogLevels), "/logs/matchView.log", false, "")]
    public sealed class RQE : QQE, IDisposable, KQE, LQE
    {
        /// <summary>
        /// Collects every subscription token made in the constructor, so Dispose can remove them
        /// all in one UJ.AB call.
        /// </summary>
        private readonly VC subscriptions;
        /// <summary>
        /// The state that receives forwarded messages and the KD to OD calls, replaced only through
        /// NC. It starts as a VQE that no property or helper method refers to, so the helpers
        /// cannot switch back to it.
        /// </summary>
        private KOE currentState;
        private TQE ybState;
        private UQE bcState;
        private Logger matchData;
        private MOE qdState;
        private IAB services;
        private WQE dcState;
        private VPE ecState;
        private KAB settings;
        private BRE fcState;
        private WPE gcState;
        private XPE zbState;
        private ZPE acState;
        private DQE hcState;
        private EQE icState;
        private YPE jcState;
        private GQE kcState;
        private AAB game;
        private HQE lcState;
        private XQE ccState;
        private RXE view;
        /// <summary>
        /// Source of the second group of subscriptions, taken from the OB member of the
        /// constructor's BAB argument.
        /// </summary>
        private JBB channel;
        private FRE mcState;

        /// <summary>
        /// Each state receives this instance as both of its first two arguments, and AQE also
        /// receives the BAB. RD must be assigned before the RD.QC calls below, or they would run
        /// against a null channel. The starting state is assigned directly rather than through NC,
        /// so no ZB entry call is made for it here. All handlers are subscribed last, after every
        /// state and currentState exist, so a delivered message never finds a state field unset.
        /// </summary>
        public RQE(BAB a, IAB b, KAB c)
        {
            this.GD = a;
            this.RD = a.OB;
            this.FD = b;
            this.ID = c;
            this.YB = new TQE(this, this);
            this.ZB = new XPE(this, this);
            this.AC = new ZPE(this, this);
            this.BC = new UQE(this, this);
            this.QD = new MOE(this, this);
            this.DC = new WQE(this, this);
            this.CC = new XQE(this, this);
            this.EC = new AQE(this, this, a);
            this.FC = new BRE(this, this);
            this.GC = new WPE(this, this);
            this.HC = new YQE(this, this);
            this.IC = new ZQE(this, this);
            this.JC = new YPE(this, this);
            this.KC = new ARE(this, this);
            this.LC = new IQE(this, this);
            this.MC = new FRE(this, this);
            this.currentState = new VQE(this, this);
            this.subscriptions = new VC();
            Dalvitro.Unity.TTT.Runtime.BD.AD.WC<VAE>(new Action<VAE>(this.HandleVAE), this.subscriptions);
            Dalvitro.Unity.TTT.Runtime.BD.AD.WC<DBE>(new Action<DBE>(this.HandleDBE), this.subscriptions);
            Dalvitro.Unity.TTT.Runtime.BD.AD.WC<EBE>(new Action<EBE>(this.HandleEBE), this.subscriptions);
            Dalvitro.Unity.TTT.Runtime.BD.AD.WC<JBE>(new Action<JBE>(this.HandleJBE), this.subscriptions);
            // These subscriptions go through the channel from a.OB rather than the static hub, and
            // both groups share the one token collection.
            this.RD.QC<SKE>(new Action<SKE>(this.HandleSKE), this.subscriptions);
            this.RD.QC<LEE>(new Action<LEE>(this.HandleLEE), this.subscriptions);
            this.RD.QC<VKE>(new Action<VKE>(this.HandleVKE), this.subscriptions);
            this.RD.QC<WKE>(new Action<WKE>(this.HandleWKE), this.subscriptions);
            this.RD.QC<XKE>(new Action<XKE>(this.HandleXKE), this.subscriptions);
            this.RD.QC<YKE>(new Action<YKE>(this.HandleYKE), this.subscriptions);
            this.RD.QC<ALE>(new Action<ALE>(this.HandleALE), this.subscriptions);
            this.RD.QC<SGE>(new Action<SGE>(this.HandleSGE), this.subscriptions);
            this.RD.QC<BLE>(new Action<BLE>(this.HandleBLE), this.subscriptions);
            this.RD.QC<CLE>(new Action<CLE>(this.HandleCLE), this.subscriptions);
            this.RD.QC<ELE>(new Action<ELE>(this.HandleELE), this.subscriptions);
            this.RD.QC<JLE>(new Action<JLE>(this.HandleJLE), this.subscriptions);
            this.RD.QC<FLE>(new Action<FLE>(this.HandleFLE), this.subscriptions);
            this.RD.QC<GLE>(new Action<GLE>(this.HandleGLE), this.subscriptions);
            this.RD.QC<ILE>(new Action<ILE>(this.HandleILE), this.subscriptions);
            this.RD.QC<TKE>(new Action<TKE>(this.HandleTKE), this.subscriptions);
            this.RD.QC<KLE>(new Action<KLE>(this.HandleKLE), this.subscriptions);
            this.RD.QC<LLE>(new Action<LLE>(this.HandleLLE), this.subscriptions);
        }

        public TQE YB
        {
            get
            {
                return this.ybState;
            }
            private set
            {
                this.ybState = value;
            }
        }
        public UQE BC
        {
            get
            {
                return this.bcState;
            }
            private set
            {
                this.bcState = value;
            }
        }
        public Logger ED
        {
            get
            {
                return this.matchData;
            }
            private set
            {
                this.matchData = value;
            }
        }
        public MOE QD
        {
            get
            {
                return this.qdState;
            }
            private set
            {
                this.qdState = value;
            }
        }
        public IAB FD
        {
            get
            {
                return this.services;
            }
            private set
            {
                this.services = value;
            }
        }
        public WQE DC
        {
            get
            {
                return this.dcState;
            }
            private set
            {
                this.dcState = value;
            }
        }
        public VPE EC
        {
            get
            {
                return this.ecState;
            }
            private set
            {
                this.ecState = value;
            }
        }
        public KAB ID
        {
            get
            {
                return this.settings;
            }
            private set
            {
                this.settings = value;
            }
        }
        public BRE FC
        {
            get
            {
                return this.fcState;
            }
            private set
            {
                this.fcState = value;
            }
        }
        public WPE GC
        {
            get
            {
                return this.gcState;
            }
            private set
            {
                this.gcState = value;
            }
        }
        public XPE ZB
        {
            get
            {
                return this.zbState;
            }
            private set
            {
                this.zbState = value;
            }
        }
        public ZPE AC
        {
            get
            {
                return this.acState;
            }
            private set
            {
                this.acState = value;
            }
        }
        public DQE HC
        {
            get
            {
                return this.hcState;
            }
            private set
            {
                this.hcState = value;
            }
        }
        public EQE IC
        {
            get
            {
                return this.icState;
            }
            private set
            {
                this.icState = value;
            }
        }
        public YPE JC
        {
            get
            {
                return this.jcState;
            }
            private set
            {
                this.jcState = value;
            }
        }
        public GQE KC
        {
            get
            {
                return this.kcState;
            }
            private set
            {
                this.kcState = value;
            }
        }
        public AAB GD
        {
            get
            {
                return this.game;
            }
            private set
            {
                this.game = value;
            }
        }
        public HQE LC
        {
            get
            {
                return this.lcState;
            }
            private set
            {
                this.lcState = value;
            }
        }
        public XQE CC
        {
            get
            {
                return this.ccState;
            }
            private set
            {
                this.ccState = value;
            }
        }
        /// <summary>
        /// The only property with a public setter. Nothing in this class assigns it, so outside
        /// code must set it before an SGE message arrives, because HandleSGE calls it without a
        /// check.
        /// </summary>
        public RXE HD
        {
            get
            {
                return this.view;
            }
            set
            {
                this.view = value;
            }
        }
        public JBB RD
        {
            get
            {
                return this.channel;
            }
            private set
            {
                this.channel = value;
            }
        }
        public FRE MC
        {
            get
            {
                return this.mcState;
            }
            private set
            {
                this.mcState = value;
            }
        }

        /// <summary>
        /// Publishes on the static hub BD.AD, the same hub the constructor subscribes VAE, DBE, EBE
        /// and JBE on. The constraint limits the payload to reference types that implement CD.
        /// </summary>
        public void JD<A>(A a) where A: class, CD
        {
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC<A>(a);
        }

        /// <summary>
        /// Subscriptions are removed before the current state's DC exit call, so no message can
        /// reach the state after it has been exited. The field is not cleared afterwards, so a
        /// second Dispose calls DC on the same state again.
        /// </summary>
        public void Dispose()
        {
            TL.IB("******* MatchGuestPresenter.Dispose", new object[0]);
            UJ.AB(this.subscriptions);
            if (this.currentState != null)
            {
                this.currentState.DC();
            }
        }

        /// <summary>
        /// KD through OD forward caller actions to the matching method of whichever state is
        /// current, so the same call can act differently in each state.
        /// </summary>
        public void KD()
        {
            this.currentState.AC();
        }

        public void LD()
        {
            this.currentState.BC();
        }

        public void MD()
        {
            this.currentState.XC();
        }

        public void ND()
        {
            this.currentState.YC();
        }

        public void OD()
        {
            this.currentState.ZC();
        }

        /// <summary>
        /// Bypasses the state machine and calls GD directly, whatever the current state is.
        /// </summary>
        public void PD()
        {
            this.GD.TB();
        }

        /// <summary>
        /// Exit runs on the old state before the field changes, and entry runs on the new one
        /// afterwards, so ZB already sees it as current. Passing the state that is already current
        /// exits it and then re-enters it. The argument is not checked; a null would fail on the ZB
        /// call after the old state has already been exited.
        /// </summary>
        public void NC(KOE a)
        {
            this.currentState.DC();
            this.currentState = a;
            this.currentState.ZB();
        }

        /// <summary>
        /// Stores the text on YB before switching, so the value is in place when the entry call ZB
        /// runs.
        /// </summary>
        public void OC(string a)
        {
            this.YB.set_RE(a);
            this.NC(this.YB);
        }

        public void PC(string a)
        {
            this.BC.set_TE(a);
            this.NC(this.BC);
        }

        public void QC()
        {
            this.NC(this.QD);
        }

        public void RC()
        {
            this.NC(this.CC);
        }

        /// <summary>
        /// Both values are written to DC before the transition, so its entry code can read the cell
        /// and the text.
        /// </summary>
        public void SC(VCD a, string b)
        {
            this.DC.set_UE(a);
            this.DC.set_RE(b);
            this.NC(this.DC);
        }

        public void TC()
        {
            this.NC(this.EC);
        }

        public void UC()
        {
            this.NC(this.FC);
        }

        public void VC()
        {
            this.NC(this.GC);
        }

        public void WC()
        {
            this.NC(this.ZB);
        }

        public void XC()
        {
            this.NC(this.AC);
        }

        public void YC()
        {
            this.NC(this.HC);
        }

        /// <summary>
        /// Enters IC without touching CE and DE, so it keeps whatever the two-argument overload
        /// last wrote, or the defaults if nothing was written.
        /// </summary>
        public void ZC()
        {
            this.NC(this.IC);
        }

        /// <summary>
        /// For example, ZC(true, false) leaves CE true and DE false on IC and then enters it, and a
        /// later ZC() enters with those same values.
        /// </summary>
        public void ZC(bool a, bool b)
        {
            this.IC.CE = a;
            this.IC.DE = b;
            this.NC(this.IC);
        }

        public void AD()
        {
            this.NC(this.JC);
        }

        public void BD()
        {
            this.NC(this.KC);
        }

        /// <summary>
        /// Follows the same pattern as ZC(bool, bool), writing through the setter methods of KC
        /// before entering it.
        /// </summary>
        public void BD(bool a, bool b)
        {
            this.KC.set_CE(a);
            this.KC.set_DE(b);
            this.NC(this.KC);
        }

        /// <summary>
        /// QE is set on LC before the transition, so its entry call sees the new value.
        /// </summary>
        public void CD(CQE a)
        {
            this.LC.QE = a;
            this.NC(this.LC);
        }

        public void DD()
        {
            this.NC(this.MC);
        }

        private void HandleVAE(VAE message)
        {
            this.currentState.YB();
        }

        /// <summary>
        /// Turns each of the six HEE values into a new message of its own type and publishes it on
        /// the hub. A value outside A to F publishes nothing, and the current state is not called
        /// in any case.
        /// </summary>
        private void HandleLEE(LEE message)
        {
            switch (message.YE)
            {
                case HEE.A:
                    this.JD<UKB>(new UKB());
                    break;

                case HEE.B:
                    this.JD<VKB>(new VKB());
                    break;

                case HEE.C:
                    this.JD<WKB>(new WKB());
                    break;

                case HEE.D:
                    this.JD<ZKB>(new ZKB());
                    break;

                case HEE.E:
                    this.JD<ALB>(new ALB());
                    break;

                case HEE.F:
                    this.JD<BLB>(new BLB());
                    break;
            }
        }

        private void HandleXKE(XKE message)
        {
            this.currentState.CC();
        }

        /// <summary>
        /// The state's VC runs first, then the results are stored, and only then the branch call is
        /// made. UF equal to 2 goes to JC, and any other value, such as 0 or 1, goes to SC.
        /// </summary>
        private void HandleYKE(YKE message)
        {
            this.currentState.VC();
            this.UpdateResult(message);
            if (message.UF == 2)
            {
                this.currentState.JC();
            }
            else
            {
                this.currentState.SC();
            }
        }

        private void HandleALE(ALE message)
        {
            this.currentState.EC();
        }

        /// <summary>
        /// Parses the PD payload with DYB.QD and hands the result straight to the view in HD,
        /// without involving the current state.
        /// </summary>
        private void HandleSGE(SGE message)
        {
            DYB.XXB parsed = DYB.QD(message.PD);
            this.HD.CC(parsed);
        }

        private void HandleBLE(BLE message)
        {
            this.currentState.FC();
        }

        /// <summary>
        /// Uses the same order as HandleYKE, plus a cell built from four fields cast to int and
        /// passed to YCD as AG, BG, YF, ZF. The hub message carrying the cell is published before
        /// the state is told: HBE with KC when UF is 2, and MBE with TC otherwise. Hub listeners
        /// therefore react before the state does.
        /// </summary>
        private void HandleCLE(CLE message)
        {
            this.currentState.VC();
            this.UpdateResult(message);
            VCD cell = new YCD((int) message.AG, (int) message.BG, (int) message.YF, (int) message.ZF);
            if (message.UF == 2)
            {
                Dalvitro.Unity.TTT.Runtime.BD.AD.OC<HBE>(new HBE(cell));
                this.currentState.KC(cell);
            }
            else
            {
                Dalvitro.Unity.TTT.Runtime.BD.AD.OC<MBE>(new MBE(cell));
                this.currentState.TC(cell);
            }
        }

        /// <summary>
        /// DBE, EBE, JBE and VAE arrive from the static hub rather than the channel, and each one
        /// only forwards to the current state.
        /// </summary>
        private void HandleDBE(DBE message)
        {
            this.currentState.GC();
        }

        private void HandleEBE(EBE message)
        {
            this.currentState.HC();
        }

        private void HandleGLE(GLE message)
        {
            this.currentState.IC();
        }

        private void HandleSKE(SKE message)
        {
            this.currentState.MC();
        }

        /// <summary>
        /// Passes TF through unchanged to the state's own NC method, which is not this class's NC
        /// transition.
        /// </summary>
        private void HandleVKE(VKE message)
        {
            this.currentState.NC(message.TF);
        }

        /// <summary>
        /// Publishes an empty WAE on the hub before forwarding, so listeners receive it ahead of
        /// the state's OC.
        /// </summary>
        private void HandleWKE(WKE message)
        {
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC<WAE>(new WAE());
            this.currentState.OC();
        }

        private void HandleJBE(JBE message)
        {
            this.currentState.PC();
        }

        private void HandleILE(ILE message)
        {
            this.currentState.QC();
        }

        private void HandleJLE(JLE message)
        {
            this.currentState.RC();
        }

        /// <summary>
        /// Follows HandleYKE: UF equal to 2 leads to LC, and any other value leads to UC.
        /// </summary>
        private void HandleELE(ELE message)
        {
            this.currentState.VC();
            this.UpdateResult(message);
            if (message.UF == 2)
            {
                this.currentState.LC();
            }
            else
            {
                this.currentState.UC();
            }
        }

        private void HandleFLE(FLE message)
        {
            this.currentState.WC();
        }

        private void HandleTKE(TKE message)
        {
            this.currentState.AD();
        }

        private void HandleKLE(KLE message)
        {
            this.currentState.BD();
        }

        private void HandleLLE(LLE message)
        {
            this.currentState.CD();
        }

        /// <summary>
        /// Shared by the YKE, CLE and ELE handlers, which all pass their message as a QJE. The
        /// fields go to FD.WB.EB in the order LE, JE, ME, KE, so reordering them changes which
        /// value lands in which parameter.
        /// </summary>
        private void UpdateResult(QJE message)
        {
            this.FD.WB.EB(message.LE, message.JE, message.ME, message.KE);
        }
    }
}
