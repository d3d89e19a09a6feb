/*
 * Connects one player's view and command stream (KQE) to a two-player match controller (LQQ),
 * which passes match events on to statistics, to players and to its own public events, and defines
 * byte-tagged messages that serialize through reader and writer overrides. Player commands leave
 * KQE.VE through HD, where LQQ records statistics and then starts that player's turn by sending a
 * factory-built message through the match. ARQ sends one request, resends it on failure or
 * cancellation while its timer allows, and ends on a response, a timeout or a disconnect. WQE and
 * XQQ exchange handshakes, check the major and minor versions, then compare build strings. ZQQ
 * starts or tears down a session depending on EOE.
 */
using System;

using Dalvitro.Unity.TTT.Data;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// KQE wraps one VTE player: it owns the view and its helpers, turns processed messages into
	/// result bytes, and raises HD with the command that PD stored.
	/// </summary>
	public sealed class KQE : IQE, YJD, IDisposable
	{
		public KQE(VTE player, byte playerIndex, ushort skinId)
		{ 
			_player = player;

			// _disposables is handed to the view, the highlighter and the skin subscription, and
			// Dispose releases it in one call.
			_disposables = new TC();
			_view = new TTE(_disposables, playerIndex, skinId);

			_viewUpdater = new GKD(_view);
			_viewResetter = new IID(_view);
			
			_view.SM(0f);

			_commandProcessor = new ELD();
			// Each message from the processor arrives in OnMessageReceived and becomes a result
			// byte for UE.
			_commandProcessor.QE += OnMessageReceived;

			_highlighter = new AQE(_disposables);

			Dalvitro.Unity.TTT.Runtime.ZC.YC.WC<DS>(OnSkinChanged, _disposables);
			// JC is a plain event and not a _disposables subscription, so Dispose has to remove
			// OnRefresh by hand.
			Dalvitro.Unity.TTT.Runtime.ZC.YC.JC += OnRefresh;
		}

		public event Action<EMD> HD
		{
			add
			{ 
				_commandIssued += value;
			}
			remove
			{
				_commandIssued -= value;
			}
		}

		/// <summary>
		/// Both accessors are empty, so handlers attached to ID are never stored or called.
		/// </summary>
		public event Action ID
		{
			add
			{}
			remove
			{}
		}

		public event Action TE
		{
			add
			{
				_specialResult += value;
			}
			remove
			{
				_specialResult -= value;
			}
		}

		public event Action<byte> UE
		{
			add
			{
				_resultReceived += value;
			}
			remove
			{
				_resultReceived -= value;
			}
		}

		public IOB GD
		{
			get
			{ return _view; }
		}

		public QID FD
		{
			get
			{ return _player; }
		}

		public void Dispose()
		{
			Dalvitro.Unity.TTT.Runtime.ZC.YC.JC -= OnRefresh;

			_disposables.Dispose();
		}

		public void JD(DU command)
		{
			_commandProcessor.PE(command);
		}

		/// <summary>
		/// KD and QD mirror each other: both pass the view to NJ.VB, with 0.5f here and 1f in QD,
		/// and then call the highlighter's CM with the view here and MK in QD.
		/// </summary>
		public void KD()
		{
			NJ.VB(_view, 0.5f, true);

			_highlighter.CM(_view);
		}

		public void VE()
		{
			// PD must run before VE, because the members of _pendingCommand are read here.
			_pendingCommand.OP.JB(_pendingCommand.CM, _pendingCommand.DM.BB);
			
			// The TLD command goes through the processor before HD subscribers are told about the
			// pending command.
			JD(new TLD());
			
			// Every subscriber gets the same pending command object. In LQQ both handlers for a
			// player hang off this event, with statistics first and then StartTurn.
			_commandIssued(_pendingCommand);
		}
		
		public void WE(UnityEngine.Vector3 position)
		{
			_view.CM = position;
		}

		public void LD()
		{
			_commandProcessor.TE();
		}

		public void MD()
		{}

		public void ND()
		{}

		public void OD()
		{}

		public void PD(EMD command)
		{
			_pendingCommand = command;
		}

		public void QD()
		{
			NJ.VB(_view, 1f, true);

			_highlighter.MK();
		}

		private void OnMessageReceived(string key, string value)
		{
			byte result = RPE.JB(key, value);

			// When RPE.JB yields 5, TE subscribers run first and UE still receives that 5; every
			// other value reaches only UE.
			if (result == 5)
			{
				_specialResult();
			}
			
			_resultReceived(result);
		}

		private void OnSkinChanged(DS message)
		{
			_view.TS((int)message.XB);
		}

		private void OnRefresh()
		{
			// On each JC refresh the updater runs before the resetter.
			_viewUpdater.BB();

			_viewResetter.CB();
		}

		/// <summary>
		/// The event backing fields start as empty lambdas, so they can be invoked without a null
		/// check while nobody has subscribed.
		/// </summary>
		private Action<EMD> _commandIssued = command =>
		{};

		private Action _specialResult = () =>
		{};

		private Action<byte> _resultReceived = result =>
		{};

		private readonly TTE _view;

		private readonly AQE _highlighter;

		private readonly GKD _viewUpdater;

		private readonly ELD _commandProcessor;

		private readonly TC _disposables;

		private readonly IID _viewResetter;

		private readonly VTE _player;

		private EMD _pendingCommand;
	}
	
	/// <summary>
	/// LQQ sits between a match (OJD) and two players (MKD): it routes every outgoing message
	/// through the match, hands match events to statistics and players, and raises them again as
	/// its own events.
	/// </summary>
	public sealed class LQQ : IDisposable
	{
		public LQQ(byte firstOption, byte secondOption, YJD firstPlayer, YJD secondPlayer)
		{
			QID firstId = firstPlayer.FD, secondId = secondPlayer.FD;

			// The first player starts as the active player, and OnTurnChanged replaces it later.
			_activePlayer = firstId;

			_statistics = new ZSE();

			_match = new OJD(firstOption, secondOption);
			_players = new MKD(firstPlayer, secondPlayer);
			
			// Order matters: for each player the statistics handler is attached before the
			// turn-start handler, so a single HD raise updates statistics and then calls
			// StartTurn.
			_players.get_CB(1).HD += OnFirstPlayerCommand;
			
			_players.get_CB(1).HD += OnFirstPlayerCommandSent;

			_players.get_CB(2).HD += OnSecondPlayerCommand;
			
			_players.get_CB(2).HD += OnSecondPlayerCommandSent;
			
			// Handlers are attached after QG and UG, so anything those two calls raise does not
			// reach this class.
			_match.QG(firstId, secondId);
			_match.UG(_activePlayer);

			_match.YE += OnMatchStarted;
			_match.AF += OnTurnChanged;
			_match.CF += OnPlayerJoined;
			_match.DF += OnScoreUpdated;
			_match.FF += OnPlayerReported;
			_match.GF += OnPlayerRejoined;
			_match.KF += OnPointStarted;
			_match.MF += OnPointPlayed;
			_match.NF += OnPointWon;
			_match.OF += OnPointLost;
			_match.PF += OnPointEnded;
			_match.VF += _statistics.JB;
			_match.WF += _statistics.KB;
			_match.ZF += OnGameEnded;
			_match.AG += OnIgnoredEvent;
			_match.CG += OnReplayPoint;
			_match.EG += OnMatchWon;
			_match.HG += OnMatchAbandoned;
			_match.IG += OnMatchFinished;
			_match.JG += OnScoreFinalized;

			// The lambdas read _match.PG and _match.MG each time they are called, so the factory
			// sees the current serving and receiving players, not the ones at construction.
			_messageFactory = new IKD(firstId, secondId, () => GetServingPlayer(), () => GetReceivingPlayer());
		}

		public event Action<QID, IOB> BC
		{
			add
			{
				_playerActivated += value;
			}
			remove
			{
				_playerActivated -= value;
			}
		}

		public event Action CC
		{
			add
			{ _firstPlayerCommand += value; }
			remove
			{ _firstPlayerCommand -= value; }
		}

		public event Action<QID> DC
		{
			add
			{
				_playerReported += value;
			}
			remove
			{
				_playerReported -= value;
			}
		}

		public event Action EC
		{
			add
			{ _pointStarted += value; }
			remove
			{ _pointStarted -= value; }
		}

		public event Action FC
		{
			add
			{ _pointWon += value; }
			remove
			{ _pointWon -= value; }
		}

		public event Action GC
		{
			add
			{ _pointEnded += value;}
			remove
			{ _pointEnded -= value;}
		}

		public event Action HC
		{
			add
			{ _gameEnded += value;}
			remove
			{ _gameEnded -= value;}
		}

		public event Action IC
		{
			add
			{ _replayPoint += value;}
			remove
			{ _replayPoint -= value;}
		}

		public event Action JC
		{
			add
			{ _matchWon += value;}
			remove
			{ _matchWon -= value;}
		}

		public event Action KC
		{
			add
			{ _matchAbandoned += value; }
			remove
			{ _matchAbandoned -= value; }
		}

		public event Action LC
		{
			add
			{ _matchFinished += value; }
			remove
			{ _matchFinished -= value; }
		}

		public void MC()
		{
			_players.EB(new RLD(), 0f);
		}

		public void NC(JKD data)
		{
			Send(_messageFactory.GB(data));
		}

		public void OC()
		{
			Send(new OMD());
		}

		public void Dispose()
		{
			IJ.AB(_statistics);
		}

		public void PC()
		{
			_players.FB();

			Send(new VDD());
		}

		public void QC()
		{
			// QC sends NLD and then the same BMD that RC and SC send on their own.
			Send(new NLD());
			
			Send(new BMD());
		}

		public void RC()
		{
			Send(new BMD());
		}
		
		public void SC()
		{
			Send(new BMD());
		}

		public void TC()
		{
			_players.HB();

			Send(new WDD());
		}

		public void UC()
		{
			_players.IB();
		}
		
		public void VC()
		{
			_players.EB(new KLD(), _activePlayer, new GLD());
		}

		public void WC(HMD command)
		{
			_players.JB(command);
		}

		public void XC()
		{
			_match.VG();
		}

		private void StartTurn(QID player)
		{
			// StartTurn raises BC with the player's view, sends the message the factory builds for
			// that player, then hands ULD to the players along with that player.
			IOB view = _players.get_CB(player).GD;

			_playerActivated(player, view);
			
			UDD message = _messageFactory.FB(player);

			Send(message);

			_players.EB(new ULD(), player);
		}

		private void HandleFirstPlayerCommand()
		{
			_statistics.BB();

			_firstPlayerCommand();
		}

		private void HandleSecondPlayerCommand()
		{
			_statistics.CB();
		}

		/// <summary>
		/// Every outgoing message goes through _match.RG.
		/// </summary>
		private void Send(UDD message)
		{
			_match.RG(message);
		}

		private void OnMatchStarted(QID player)
		{
			_players.EB(new VLD(), 0f);
		}

		private void OnTurnChanged(QID player)
		{
			// GLD goes to the player that was active before the change, so _activePlayer may only
			// be updated after this call.
			_players.get_CB(_activePlayer).JD(new GLD());

			_activePlayer = player;
		}

		private void OnPlayerReported(QID player)
		{
			_playerReported(player);
		}

		private void OnPointStarted(QID player)
		{
			_pointStarted();

			_statistics.GB();
		}

		private void OnPointPlayed(QID player)
		{
			_players.EB(new WLD(), 0f);
		}

		private void OnPointWon(QID player)
		{
			_messageFactory.HB();

			_players.EB(new XLD(), 0f);
			
			_pointWon();
		}

		private void OnPointLost(QID player)
		{
			_statistics.HB();

			_players.EB(new YLD(), 0f);
		}

		private void OnPointEnded(QID player)
		{
			_pointEnded();
			
			_statistics.IB();
		}

		/// <summary>
		/// OnGameEnded and OnReplayPoint both send AMD to the players; they differ in the
		/// statistics call (LB or MB) and the factory call (IB or JB).
		/// </summary>
		private void OnGameEnded()
		{
			_statistics.LB();
			
			_messageFactory.IB();

			_players.EB(new AMD(), 0f);

			_gameEnded();
		}

		private void OnIgnoredEvent()
		{}

		private void OnReplayPoint()
		{
			FL.IB("Replay Point!!!");

			_statistics.MB();
			
			_messageFactory.JB();

			_players.EB(new AMD(), 0f);
			
			_replayPoint();
		}

		private void OnMatchWon()
		{
			_matchWon();
			
			_statistics.NB();
		}

		private void OnMatchAbandoned()
		{
			_matchAbandoned();
		}

		private void OnMatchFinished()
		{
			_matchFinished();
			
			_statistics.OB();
		}

		private void OnFirstPlayerCommand(EMD command)
		{
			HandleFirstPlayerCommand();
		}

		private void OnFirstPlayerCommandSent(EMD command)
		{
			// The id comes from get_CB(1).FD, the same value the constructor passed to the match.
			StartTurn(_players.get_CB(1).FD);
		}

		private void OnSecondPlayerCommand(EMD command)
		{
			HandleSecondPlayerCommand();
		}

		private void OnSecondPlayerCommandSent(EMD command)
		{
			StartTurn(_players.get_CB(2).FD);
		}

		private void OnPlayerJoined(QID player)
		{
			_statistics.DB(player);
		}

		private void OnScoreUpdated()
		{
			_statistics.EB(_match.OG);
		}

		private void OnPlayerRejoined(QID player)
		{
			_statistics.FB(player);
		}

		private void OnScoreFinalized()
		{
			_statistics.PB(_match.OG);
		}

		private QID GetServingPlayer()
		{ return _match.PG; }

		private QID GetReceivingPlayer()
		{ return _match.MG; }

		private Action<QID, IOB> _playerActivated = (player, view) =>
		{};

		private Action _firstPlayerCommand = () =>
		{};
		
		private Action<QID> _playerReported = player =>
		{};

		private Action _pointStarted = () =>
		{};

		private Action _pointWon = () =>
		{};

		private Action _pointEnded = () =>
		{};
		
		private Action _gameEnded = () =>
		{};

		private Action _replayPoint = () =>
		{};

		private Action _matchWon = () =>
		{};

		private Action _matchAbandoned = () =>
		{};

		private Action _matchFinished = () =>
		{};

		private readonly ZSE _statistics;

		private readonly IKD _messageFactory;

		private readonly MKD _players;

		private readonly OJD _match;

		private QID _activePlayer;
	}
	
	/// <summary>
	/// MQE carries one bool; HE and IE must read and write JF in the same order for a round trip.
	/// </summary>
	public sealed class MQE : ONE
	{
		public MQE(bool value)
		{
			JF = value;
		}

		public MQE(byte[] data) : base(data)
		{}

		public override byte RD
		{
			get
			{ return 40; }
		}

		public bool JF
		{
			get;

			private set;
		}

		protected override void HE(LSE reader)
		{
			JF = reader.DB();
		}

		protected override void IE(ITE writer)
		{
			writer.CB(JF);
		}
	}
	
	/// <summary>
	/// NQE has no payload of its own; it differs from SQE, TQE, UQQ and VQE only in RD and in
	/// overriding GE with 1000.
	/// </summary>
	public sealed class NQE : ILE
	{
		public NQE()
		{}

		public override byte RD
		{
			get
			{ return 33; }
		}

		protected override int? GE
		{
			get
			{ return 1000; }
		}
	}
	
	/// <summary>
	/// PQE carries one string and overrides GE with 100, while MQE keeps the base value.
	/// </summary>
	public sealed class PQE : ONE
	{
		public PQE(string value)
		{
			KF = value;
		}

		public PQE(byte[] data) : base(data)
		{}

		public override byte RD
		{
			get
			{ return 39; }
		}

		public string KF
		{
			get;

			private set;
		}

		protected override int? GE
		{
			get
			{ return 100; }
		}

		protected override void HE(LSE reader)
		{
			KF = reader.LB();
		}

		protected override void IE(ITE writer)
		{
			writer.CB(KF);
		}
	}
	
	public sealed class QQE : ONE
	{
		public QQE()
		{}

		public QQE(byte[] data) : base(data)
		{}

		public override byte RD
		{
			get
			{ return 36; }
		}
	}
	
	public sealed class RQE : ONE
	{
		public RQE(byte goodSportBonus, float levelBonusPercentage, uint prestigeBeforeMatch, WEB luckyDipRange, ushort? skinId, byte winnerBonus)
		{
			LF = goodSportBonus;
			MF = levelBonusPercentage;
			OF = prestigeBeforeMatch;
			NF = luckyDipRange;
			PF = skinId;
			QF = winnerBonus;
		}

		public RQE(byte[] data) : base(data)
		{}

		/// <summary>
		/// Fields are read as LF, MF, OF, PF, QF and then the two NF values, matching the order IE
		/// writes them.
		/// </summary>
		protected override void HE(LSE reader)
		{
			LF = reader.EB();
			MF = reader.JB();
			OF = reader.MB();
			// Reading PF through OB with 0xFFFF pairs with IE, which writes 0xFFFF when PF has no
			// value.
			PF = reader.OB(0xFFFF);
			QF = reader.EB();
			// HE always builds a new WEB, so a message read from bytes never has a null NF, even
			// when the sender wrote two zeros for a null one.
			NF = new WEB(reader.MB(), reader.MB());
					
			// Applies PGE.IB to the skin id read from the wire, the same conversion IE applies
			// before writing.
			ConvertSkinId();
		}

		protected override void IE(ITE writer)
		{
			// Example: a null PF is written as 0xFFFF, and a PF holding a value is written as
			// PGE.IB of that value.
			ushort skinId = PF.HasValue ? PGE.IB(PF.Value) : (ushort)0xFFFF;

			writer.CB(LF)
				.CB(MF)
				.CB(OF)
				.CB(skinId)
				.CB(QF);

			// A null NF is written as two zero uints, so the payload has the same length whether
			// NF is set or not.
			if (NF == null)
			{
				writer.CB(0u);
				writer.CB(0u);

				return;
			}

			writer.CB(NF.DB);
			writer.CB(NF.CB);
		}
		
		public override byte RD
		{
			get
			{ return 37; }
		}

		public byte LF
		{
			get;

			private set;
		}

		public float MF
		{
			get;

			private set;
		}

		public WEB NF
		{
			get;

			private set;
		}

		public uint OF
		{
			get;

			private set;
		}

		public ushort? PF
		{
			get;

			private set;
		}

		public byte QF
		{
			get;

			private set;
		}

		public override string ToString()
		{
			return string.Format("P2MatchResultsCommand:\r\n" +
				"    GoodSportBonus:       {0}\r\n" +
				"    LevelBonusPercentage: {1}\r\n" +
				"    LuckyDipRange:        {2}\r\n" +
				"    PrestigeBeforeMatch:  {3}\r\n" +
				"    SkinId:               {4}\r\n" +
				"    WinnerBonus:          {5}",
				LF,
				MF,
				NF != null ? String.Format("[{0},{1}]", NF.DB, NF.CB) : "null ",
				OF,
				PF,
				QF);
		}

		private void ConvertSkinId()
		{
			if (!PF.HasValue)
			{
				return;
			}

			PF = PGE.IB(PF.Value);
		}
	}
	
	public sealed class SQE : ILE
	{
		public SQE()
		{}

		public override byte RD
		{
			get
			{ return 34; }
		}
	}
	
	public sealed class TQE : ILE
	{
		public TQE()
		{}

		public override byte RD
		{
			get
			{ return 43; }
		}
	}
	
	public sealed class UQQ : ILE
	{
		public UQQ()
		{}

		public override byte RD
		{
			get
			{ return 42; }
		}
	}
	
	public sealed class VQE : ILE
	{
		public VQE()
		{}

		public override byte RD
		{
			get
			{ return 35; }
		}
	}
	
	/// <summary>
	/// ARQ sends one request and resends it on failure or cancellation until a response, a timeout
	/// or a disconnect ends it; only a response or a timeout invokes a callback.
	/// </summary>
	public sealed class ARQ
	{
		public ARQ(XIB connection, MHB message, float timeout, Action onSuccess, Action onTimeout)
		{
			_connection = connection;
			_onSuccess = onSuccess;
			_onTimeout = onTimeout;
			
			_disposables = new TC();
		
			_timer = new SG(timeout, OnTimeout);
			
			_request = new ORE(message.PD);

			_request.UD += OnResponse;
			_request.WD += OnFailed;
			_request.XD += OnCancelled;

			// The disconnect subscription is tied to _disposables, so Cleanup removes it together
			// with the request handlers.
			connection.UC(OnDisconnected, _disposables);
		}

		public void GB()
		{
			_timer.MB();
			
			_connection.OC<ORE>(_request);
			
			_connection.MC();
		}

		private void OnResponse(QDG response)
		{
			Cleanup();

			// Cleanup runs first, so no further request events reach this object while the success
			// callback runs.
			ZF.BB(_onSuccess);
		}

		private void OnFailed(QDG response)
		{
			Resend();
		}

		private void OnCancelled(QDG response)
		{
			Resend();
		}
		
		private void OnDisconnected(XIB connection)
		{
			// A disconnect cancels the request through BE and cleans up, but invokes neither
			// callback.
			_request.BE();

			Cleanup();
		}

		private void OnTimeout()
		{
			_request.BE();
					
			Cleanup();
			
			ZF.BB(_onTimeout);
		}

		private void Resend()
		{
			// Once the timer's JB is below 0.1f, a failure or cancellation no longer triggers a
			// resend.
			if(_timer.JB < 0.1f)
			{
				return;
			}
					
			_connection.OC<ORE>(_request);
			
			_connection.MC();
		}

		private void Cleanup()
		{
			_disposables.Dispose();
			
			_request.UD -= OnResponse;
			_request.WD -= OnFailed;
			_request.XD -= OnCancelled;
			
			IJ.AB(_timer);
		}
		
		private readonly ORE _request;

		private readonly TC _disposables;
		
		private readonly Action _onSuccess;
		
		private readonly Action _onTimeout;
	
		private readonly XIB _connection;

		private readonly SG _timer;
	}
	
	/// <summary>
	/// WQE runs one handshake per LB call: it sends its own XRE (CB) through SendHandshake, waits
	/// for the remote one, and passes it to the subclass's KB when major and minor versions agree.
	/// </summary>
	public abstract class WQE : IDisposable
	{
		protected WQE(USE user, Action onTimeout, Action<string, Version> onVersionMismatch)
		{
			_onTimeout = onTimeout;
			_onVersionMismatch = onVersionMismatch;

			_disposables = new TC();
			
			// CB is built from the local user and QVB.UB, the version later compared with the
			// remote one.
			CB = new XRE(user, QVB.UB);
		}
		
		public void Dispose()
		{
			MB();
		}
		
		public void LB(XIB connection, int timeout)
		{
			// A second LB while running is ignored; MB clears _isRunning so that LB can start
			// again.
			if(_isRunning)
			{
				return;
			}
			
			_isRunning = true;
			
			_connection = connection;
			
			connection.RC(SendHandshake, _disposables);
		
			// The chain gives the KC<XRE> builder SQE, the timeout with HandleTimeout, and
			// OnHandshakeReceived, and ends with LB.
			connection.KC<XRE>(null)
				.DB(new SQE())
				.DB(timeout, HandleTimeout)
				.GB(OnHandshakeReceived)
				.LB();
		}

		protected void MB()
		{
			_disposables.Dispose();

			_isRunning = false;
		}

		private void SendHandshake(XIB connection)
		{
			connection.OC<XRE>(CB);
		}

		private void HandleTimeout()
		{
			MB();
					
			_onTimeout();
		}

		private void OnHandshakeReceived(XRE handshake)
		{
			// SendHandshake is passed to XC as soon as the remote handshake arrives, before the
			// version check.
			_connection.XC(SendHandshake);
			
			Version localVersion = QVB.UB;
			Version remoteVersion = handshake.XF;
			
			// Only major and minor have to match. Builds that differ in build or revision numbers
			// still reach KB, where XQQ compares their build strings.
			if(localVersion.Major == remoteVersion.Major
				&& localVersion.Minor == remoteVersion.Minor)
			{
				KB(handshake);
				
				return;
			}

			// Example: local 2.3 and remote 2.4 differ in Minor, so KB is skipped and the mismatch
			// callback gets the remote's WF.DC and version.
			_onVersionMismatch(handshake.WF.DC, remoteVersion);			
		}

		protected abstract void KB(XRE handshake);
		
		protected readonly XRE CB;

		private readonly Action _onTimeout;

		private readonly Action<string, Version> _onVersionMismatch;

		private readonly TC _disposables;

		private XIB _connection;

		private bool _isRunning;
	}
	
	public sealed class XQQ : WQE
	{
		public XQQ(USE user, Action<USE, Version> onRemoteNewer, Action<USE, Version> onRemoteOlder, Action onSameBuild, Action onTimeout, Action<string, Version> onVersionMismatch) : base(user, onTimeout, onVersionMismatch)
		{
			_onRemoteOlder = onRemoteOlder;
			_onRemoteNewer = onRemoteNewer;
			_onSameBuild = onSameBuild;
		}

		protected override void KB(XRE handshake)
		{
			// MB runs first, so the session is stopped and LB could run again before any callback
			// fires.
			MB();

			string localBuild = CB.VF.VB;
			string remoteBuild = handshake.VF.VB;
			
			// Ordinal comparison works on character codes: local "b" against remote "a" is
			// positive and reports the remote as older, while local "10" against remote "9" is
			// negative, since '1' sorts before '9', and reports it as newer.
			int comparison = string.CompareOrdinal(localBuild, remoteBuild);
			
			if(comparison == 0)
			{
				_onSameBuild();
			
				return;
			}
			
			if(comparison > 0)
			{
				_onRemoteOlder(handshake.WF, handshake.XF);
			
				return;
			}
			
			_onRemoteNewer(handshake.WF, handshake.XF);
		}
		
		private readonly Action _onSameBuild;
		
		private readonly Action<USE, Version> _onRemoteOlder;

		private readonly Action<USE, Version> _onRemoteNewer;
	}
	
	/// <summary>
	/// YQE builds VB from a fresh Guid, a random uint and the time since startup, joined by EDG.CB
	/// with "|" separators; the LSE constructor reads VB from a stream instead.
	/// </summary>
	public sealed class YQE : GGB
	{
		public YQE()
		{
			Guid guid = Guid.NewGuid();
			
			string guidText = guid.ToString();
			
			// These arguments select the float overload of Random.Range, since uint.MaxValue has
			// no implicit conversion to int, and the float result is cast to uint.
			uint randomValue = (uint)UnityEngine.Random.Range(0, uint.MaxValue);
			
			float time = Time.realtimeSinceStartup;
			
			VB = EDG.CB("{0}|{1}|{2}", guidText, randomValue, time);
		}

		public YQE(LSE reader)
		{
			VB = reader.LB();
		}

		public string VB
		{
			get;

			private set;
		}

		public byte[] TB()
		{
			return LTE.KTE.EB(LTE.AB(VB));
		}
	}
	
	/// <summary>
	/// MJ resets shared state and then either starts tracking and the match controller taken from
	/// EOE, or loads scene 1.
	/// </summary>
	public abstract class ZQQ : QMB
	{
		protected ZQQ(Func<HD> factory) : base(factory)
		{}

		[FFAttribute]
		private static void ReturnToMainMenu()
		{			
			VJB.EB();
			
			EGD.ZO = new XJB();
			
			// LoadLevel(1) loads the scene at build index 1.
			UnityEngine.Application.LoadLevel(1);
		}

		protected override void LJ()
		{
			IJ.AB(_matchController);

			EOE.VB.TB();
		}

		protected override void MJ()
		{
			VJB.EB();
			
			EGD.ZO = new XJB();
		
			// When EOE.WB is false, control goes to ReturnToMainMenu, which runs VJB.EB and sets
			// EGD.ZO a second time.
			if(EOE.WB)
			{
				StartTracking();
				
				_matchController = EOE.VB.MB;
				
				_matchController.CM();
				
				return;
			}
		
			ReturnToMainMenu();
		}

		protected override void EJ()
		{
			FL.IB("Disposing of MultiplayerEntryPointBase");

			// Base teardown runs before the controller and tracker are released.
			base.EJ();
			
			IJ.AB(_matchController);
			
			IJ.AB(_tracker);
		}
		
		private void StartTracking()
		{
			// Any OFB value other than SECOND and FIRST starts tracking with BRB.UNKNOWN.
			switch(EOE.VB.LB)
			{
				case OFB.SECOND:
					_tracker = GQB.FQB.MB(BRB.SECOND);
					break;
				case OFB.FIRST:
					_tracker = GQB.FQB.MB(BRB.FIRST);
					break;
				default:
					_tracker = GQB.FQB.MB(BRB.UNKNOWN);
					break;
			}
		}

		private CGB _matchController;
		
		private PQB _tracker;
	}
}
