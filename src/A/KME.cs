/*
 * Presents a match by routing incoming messages to whichever state object is current. The
 * constructor builds every state, each given this object twice, and starts in an OME instance. It
 * then subscribes four message types on the BD.AD hub and eighteen on the context's RD bus. Each
 * handler forwards to a method on _state, and some first update the model or publish a message.
 * States change only through NC. Payload methods store data on the target state before switching,
 * and Dispose releases the subscriptions before exiting the current state.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
	[ZGF((AHF)0, "/logs/matchView.log", false, "")]
	public sealed class NTE : JME, IDisposable, DME, EME
	{
		/// <summary>
		/// Collects every subscription made in the constructor so that Dispose can release them
		/// together through SJ.AB.
		/// </summary>
		private readonly VC _subscriptions;

		/// <summary>
		/// The active state, which receives every forwarded message. It starts as an OME that no
		/// property exposes, so it cannot be re-entered once left.
		/// </summary>
		private DKE _state;

		private MME _ybState;

		private NME _bcState;

		private YGF _data;

		private FKE _qdState;

		private MZ _match;

		private QME _ccState;

		private PME _dcState;

		private OLE _ecState;

		private NAB _eventBus;

		private UME _fcState;

		private PLE _gcState;

		private QLE _zbState;

		private SLE _acState;

		private WLE _hcState;

		private XLE _icState;

		private RLE _jcState;

		private ZLE _kcState;

		private FZ _context;

		private AME _lcState;

		private BVE _history;

		private OZ _settings;

		private YME _mcState;

		public MME YB
		{
			get
			{
				return _ybState;
			}
			private set
			{
				_ybState = value;
			}
		}

		public NME BC
		{
			get
			{
				return _bcState;
			}
			private set
			{
				_bcState = value;
			}
		}

		public YGF ED
		{
			get
			{
				return _data;
			}
			private set
			{
				_data = value;
			}
		}

		public FKE QD
		{
			get
			{
				return _qdState;
			}
			private set
			{
				_qdState = value;
			}
		}

		public MZ FD
		{
			get
			{
				return _match;
			}
			private set
			{
				_match = value;
			}
		}

		public QME CC
		{
			get
			{
				return _ccState;
			}
			private set
			{
				_ccState = value;
			}
		}

		public PME DC
		{
			get
			{
				return _dcState;
			}
			private set
			{
				_dcState = value;
			}
		}

		public OLE EC
		{
			get
			{
				return _ecState;
			}
			private set
			{
				_ecState = value;
			}
		}

		public NAB RD
		{
			get
			{
				return _eventBus;
			}
			private set
			{
				_eventBus = value;
			}
		}

		public UME FC
		{
			get
			{
				return _fcState;
			}
			private set
			{
				_fcState = value;
			}
		}

		public PLE GC
		{
			get
			{
				return _gcState;
			}
			private set
			{
				_gcState = value;
			}
		}

		public QLE ZB
		{
			get
			{
				return _zbState;
			}
			private set
			{
				_zbState = value;
			}
		}

		public SLE AC
		{
			get
			{
				return _acState;
			}
			private set
			{
				_acState = value;
			}
		}

		public WLE HC
		{
			get
			{
				return _hcState;
			}
			private set
			{
				_hcState = value;
			}
		}

		public XLE IC
		{
			get
			{
				return _icState;
			}
			private set
			{
				_icState = value;
			}
		}

		public RLE JC
		{
			get
			{
				return _jcState;
			}
			private set
			{
				_jcState = value;
			}
		}

		public ZLE KC
		{
			get
			{
				return _kcState;
			}
			private set
			{
				_kcState = value;
			}
		}

		public FZ GD
		{
			get
			{
				return _context;
			}
			private set
			{
				_context = value;
			}
		}

		public AME LC
		{
			get
			{
				return _lcState;
			}
			private set
			{
				_lcState = value;
			}
		}

		/// <summary>
		/// Has a public setter. OnOCE calls HD.BC, so this must be assigned before an OCE message
		/// is handled.
		/// </summary>
		public BVE HD
		{
			get
			{
				return _history;
			}
			set
			{
				_history = value;
			}
		}

		public OZ ID
		{
			get
			{
				return _settings;
			}
			private set
			{
				_settings = value;
			}
		}
		public YME MC
		{
			get
			{
				return _mcState;
			}
			private set
			{
				_mcState = value;
			}
		}

		/// <summary>
		/// All states are built before any subscription, because the handlers and the switch
		/// methods use them. Several properties receive a derived type: TLE, RME, SME, TME and BME.
		/// EC's TLE is also given the context.
		/// </summary>
		public NTE(GZ context, MZ match, OZ settings)
		{
			GD = context;
			RD = context.LB;
			FD = match;
			ID = settings;
			YB = new MME(this, this);
			ZB = new QLE(this, this);
			AC = new SLE(this, this);
			BC = new NME(this, this);
			QD = new FKE(this, this);
			DC = new PME(this, this);
			CC = new QME(this, this);
			EC = new TLE(this, this, context);
			FC = new UME(this, this);
			GC = new PLE(this, this);
			HC = new RME(this, this);
			IC = new SME(this, this);
			JC = new RLE(this, this);
			KC = new TME(this, this);
			LC = new BME(this, this);
			MC = new YME(this, this);
			_state = new OME(this, this);
			_subscriptions = new VC();
			// These four types come from the global BD.AD hub and the rest from RD. Both kinds
			// register into the same _subscriptions, so one release call covers them all.
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<SWD>(OnSWD, _subscriptions);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<AXD>(OnAXD, _subscriptions);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<BXD>(OnBXD, _subscriptions);
			Dalvitro.Unity.TTT.Runtime.BD.AD.WC<GXD>(OnGXD, _subscriptions);
			RD.QC<NGE>(OnNGE, _subscriptions);
			RD.QC<HAE>(OnHAE, _subscriptions);
			RD.QC<QGE>(OnQGE, _subscriptions);
			RD.QC<RGE>(OnRGE, _subscriptions);
			RD.QC<SGE>(OnSGE, _subscriptions);
			RD.QC<TGE>(OnTGE, _subscriptions);
			RD.QC<VGE>(OnVGE, _subscriptions);
			RD.QC<OCE>(OnOCE, _subscriptions);
			RD.QC<WGE>(OnWGE, _subscriptions);
			RD.QC<XGE>(OnXGE, _subscriptions);
			RD.QC<ZGE>(OnZGE, _subscriptions);
			RD.QC<EHE>(OnEHE, _subscriptions);
			RD.QC<AHE>(OnAHE, _subscriptions);
			RD.QC<BHE>(OnBHE, _subscriptions);
			RD.QC<DHE>(OnDHE, _subscriptions);
			RD.QC<OGE>(OnOGE, _subscriptions);
			RD.QC<FHE>(OnFHE, _subscriptions);
			RD.QC<GHE>(OnGHE, _subscriptions);
		}

		public void JD<TMessage>(TMessage message) where TMessage : class, CD
		{
			Dalvitro.Unity.TTT.Runtime.BD.AD.OC(message);
		}

		/// <summary>
		/// Subscriptions are released before the state's DC exit call, so that call runs after
		/// every handler has been unsubscribed. The null check guards the exit call only.
		/// </summary>
		public void Dispose()
		{
			QL.IB("******* MatchGuestPresenter.Dispose", new object[0]);
			SJ.AB(_subscriptions);
			if (_state != null)
			{
				_state.DC();
			}
		}

		public void KD()
		{
			_state.AC();
		}

		public void LD()
		{
			_state.BC();
		}

		public void MD()
		{
			_state.XC();
		}

		public void ND()
		{
			_state.YC();
		}

		public void OD()
		{
			_state.ZC();
		}

		public void PD()
		{
			GD.PB();
		}

		/// <summary>
		/// Exits the old state with DC, then enters the new one with ZB. Passing the current state
		/// runs both on it.
		/// </summary>
		public void NC(DKE state)
		{
			_state.DC();
			_state = state;
			_state.ZB();
		}

		/// <summary>
		/// Each payload method stores its data on the target state first, so the data is already
		/// set when NC calls ZB.
		/// </summary>
		public void OC(string text)
		{
			YB.RE = text;
			NC(YB);
		}

		public void PC(string text)
		{
			BC.TE = text;
			NC(BC);
		}

		public void QC()
		{
			NC(QD);
		}

		public void RC()
		{
			NC(CC);
		}

		public void SC(YBD move, string text)
		{
			DC.UE = move;
			DC.RE = text;
			NC(DC);
		}

		public void TC()
		{
			NC(EC);
		}

		public void UC()
		{
			NC(FC);
		}

		public void VC()
		{
			NC(GC);
		}

		public void WC()
		{
			NC(ZB);
		}

		public void XC()
		{
			NC(AC);
		}

		public void YC()
		{
			NC(HC);
		}

		public void ZC()
		{
			NC(IC);
		}

		/// <summary>
		/// Sets both flags before entering IC. The parameterless ZC enters IC with whatever CE and
		/// DE were set last.
		/// </summary>
		public void ZC(bool first, bool second)
		{
			IC.CE = first;
			IC.DE = second;
			NC(IC);
		}

		public void AD()
		{
			NC(JC);
		}

		public void BD()
		{
			NC(KC);
		}

		/// <summary>
		/// Same pattern as ZC: the parameterless BD keeps KC's last CE and DE values.
		/// </summary>
		public void BD(bool first, bool second)
		{
			KC.CE = first;
			KC.DE = second;
			NC(KC);
		}

		public void CD(VLE result)
		{
			LC.QE = result;
			NC(LC);
		}

		public void DD()
		{
			NC(MC);
		}

		private void OnSWD(SWD message)
		{
			_state.YB();
		}

		/// <summary>
		/// Maps XE values 0 through 5 to one message type each and sends it via JD. Any other value
		/// sends nothing.
		/// </summary>
		private void OnHAE(HAE message)
		{
			switch (message.XE)
			{
			case 0:
				JD(new TJB());
				break;
			case (DAE)1:
				JD(new UJB());
				break;
			case (DAE)2:
				JD(new VJB());
				break;
			case (DAE)3:
				JD(new YJB());
				break;
			case (DAE)4:
				JD(new ZJB());
				break;
			case (DAE)5:
				JD(new AKB());
				break;
			}
		}

		private void OnSGE(SGE message)
		{
			_state.CC();
		}

		/// <summary>
		/// Calls VC on the state, then applies the model update, then branches on RF. For example,
		/// RF 2 calls JC and RF 1 calls SC. OnXGE and OnZGE keep this same order.
		/// </summary>
		private void OnTGE(TGE message)
		{
			_state.VC();
			ApplyUpdate(message);
			if (message.RF == 2)
			{
				_state.JC();
			}
			else
			{
				_state.SC();
			}
		}

		private void OnVGE(VGE message)
		{
			_state.EC();
		}

		private void OnOCE(OCE message)
		{
			// Converts the OD payload with GXB.QD and passes the resulting entry to HD.BC.
			GXB.AXB entry = GXB.QD(message.OD);
			HD.BC(entry);
		}

		private void OnWGE(WGE message)
		{
			_state.FC();
		}

		private void OnXGE(XGE message)
		{
			_state.VC();
			ApplyUpdate(message);
			// The move is built from XF, YF, VF and WF, cast to int in that order. With RF 2, an
			// EXD is published and KC is called; with any other value, a JXD is published and TC
			// is called. In both cases the publish comes before the state call.
			YBD move = new BCD((int)message.XF, (int)message.YF, (int)message.VF, (int)message.WF);
			if (message.RF == 2)
			{
				Dalvitro.Unity.TTT.Runtime.BD.AD.OC(new EXD(move));
				_state.KC(move);
			}
			else
			{
				Dalvitro.Unity.TTT.Runtime.BD.AD.OC(new JXD(move));
				_state.TC(move);
			}
		}

		private void OnAXD(AXD message)
		{
			_state.GC();
		}

		private void OnBXD(BXD message)
		{
			_state.HC();
		}

		private void OnBHE(BHE message)
		{
			_state.IC();
		}

		private void OnNGE(NGE message)
		{
			_state.MC();
		}

		private void OnQGE(QGE message)
		{
			_state.NC(message.QF);
		}

		private void OnRGE(RGE message)
		{
			// TWD is published before the state's OC runs.
			Dalvitro.Unity.TTT.Runtime.BD.AD.OC(new TWD());
			_state.OC();
		}

		private void OnGXD(GXD message)
		{
			_state.PC();
		}

		private void OnDHE(DHE message)
		{
			_state.QC();
		}

		private void OnEHE(EHE message)
		{
			_state.RC();
		}

		private void OnZGE(ZGE message)
		{
			_state.VC();
			ApplyUpdate(message);
			if (message.RF == 2)
			{
				_state.LC();
			}
			else
			{
				_state.UC();
			}
		}

		private void OnAHE(AHE message)
		{
			_state.WC();
		}

		private void OnOGE(OGE message)
		{
			_state.AD();
		}

		private void OnFHE(FHE message)
		{
			_state.BD();
		}

		private void OnGHE(GHE message)
		{
			_state.CD();
		}

		/// <summary>
		/// Used by the TGE, XGE and ZGE handlers, which all pass their message as LFE. It hands KE,
		/// IE, LE and JE, in that order, to FD.WB.EB.
		/// </summary>
		private void ApplyUpdate(LFE message)
		{
			FD.WB.EB(message.KE, message.IE, message.LE, message.JE);
		}
	}
}
