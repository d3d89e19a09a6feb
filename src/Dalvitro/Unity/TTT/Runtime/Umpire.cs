/*
 * Runs a two-player match as a state machine. External input arrives through HandleEvent. The
 * current state either moves to another state or, while a point is in progress, passes the event
 * to a rules object, and each state's OnEnter raises a fixed series of public events for
 * listeners. Scoring results come back the other way: the scorer's events are bound to the Do*
 * handlers, which wrap the player in a new event object and feed it into the same machine.
 * SetServer and StartMatch work only before a match is started or restored, and Save and Restore
 * let a match resume in one of three after-recovery states.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	[NJF(OJF.ERROR, "/logs/umpire.log", false, ""),
		NJF(OJF.ERROR, "/logs/umpireAllInOne.log", false, "[Umpire]"),
		NJF(OJF.ERROR, "/logs/umpireAllInOne.log", false, "")
	]
	public sealed class Umpire
	{
		/// <summary>
		/// Built once in the constructor from the set and game counts. IsEndChangeDue asks it,
		/// together with the current match rules, whether a point should lead to an end change.
		/// </summary>
		readonly DKD	_gameRules;
		readonly CKD	_players;
		/// <summary>
		/// Its events are wired to the Do* handlers in BindCommandEvents, which makes it the source
		/// of point, game, match, tie-break and sudden-death transitions.
		/// </summary>
		readonly BKD	_scorer;
		/// <summary>
		/// Its four events are forwarded one-to-one to the Player1Served, Player2Served,
		/// Player1ToServe and Player2ToServe events.
		/// </summary>
		readonly WFD	_serviceTracker;
		
		/// <summary>
		/// State objects are built once in SetupStateMachine and then reused, so per-state fields
		/// such as PointCompleteState._lastData persist between visits.
		/// </summary>
		KL _gameWonState;
		KL _gameWonAfterRecoveryState;
		KL _letServiceState;
		KL _matchWonState;
		KL _matchWonAfterRecoveryState;
		KL _midGameEndChangeState;
		KL _pointCompleteState;
		KL _pointCompleteAfterRecoveryState;
		KL _preparingForNewGameState;
		KL _replayPointState;
		KL _suddenDeathState;
		KL _tieBreakState;
		KL _waitingToStartTheMatchState;
		KL _pointInProgressState;
		
		/// <summary>
		/// Set to true by StartMatch and Restore and never reset in this class. It makes Save
		/// return data and makes SetServer and StartMatch throw.
		/// </summary>
		bool isMatchInProgress;
		
		QL _machine;
		/// <summary>
		/// Not readonly, because Restore replaces it with rules rebuilt from the save.
		/// </summary>
		AKD _matchRules;
		
		/// <summary>
		/// aSets and aGames configure the match rules, scorer and game rules alike. Handlers are
		/// bound before SetupStateMachine creates the states and the machine.
		/// </summary>
		public Umpire (int aSets, int aGames)
		{
			_serviceTracker = new WFD();
			_players = new CKD();
			_matchRules = new AKD(aSets, aGames);
			_scorer = new BKD(aSets, aGames);
			_gameRules = new DKD(aSets, aGames);
			_players.LB += DoServerChanged;
			_serviceTracker.KB += OnPlayer1Served;
			_serviceTracker.LB += OnPlayer2Served;
			_serviceTracker.MB += OnPlayer1ToServe;
			_serviceTracker.NB += OnPlayer2ToServe;
			BindCommandEvents();
			SetupStateMachine();
		}
		
		/// <summary>
		/// With no player it logs just the name. With a player it logs "name - player", using the
		/// player's PB, for example "GameWon - " followed by that value.
		/// </summary>
		private static void LogState (string aStateName, PFD a = null)	{ if (a == null) { TL.NB<Umpire>(null).CB(aStateName, new object[0]); return; } TL.NB<Umpire>(null).CB("{0} - {1}", new object[] { aStateName, a.PB }); }
		
		/// <summary>
		/// Each event starts with a private static logging handler that outside code cannot
		/// unsubscribe. So the On* methods can raise these events without a null check, and every
		/// raise is logged even with no listeners.
		/// </summary>
		public event FKD				BadService = LogBadService;								static private void LogBadService				(PFD a) { LogState("BadService", a); }
		public event EKD				ChangeEnds = LogChangeEnds;								static private void LogChangeEnds				() { LogState("ChangeEnds"); }
		public event FKD				ChangeServer = LogChangeServe;							static private void LogChangeServe				(PFD a) { LogState("ChangeServer", a); }
		public event EKD				DisplayGameSummary = LogDisplayGameSummary;				static private void LogDisplayGameSummary		() { LogState("DisplayGameSummary"); }
		public event FKD				DisplayGameSummaryFor = LogDisplayGameSummaryFor;		static private void LogDisplayGameSummaryFor	(PFD a) { LogState("DisplayGameSummaryFor", a); }
		public event EKD				DisplayMatchSummary = LogDisplayMatchSummary;			static private void LogDisplayMatchSummary		() { LogState("DisplayMatchSummary"); }
		public event EKD				DisplayMatchSummaryForRecovery = LogDisplayMatchSummaryForRecovery;	static private void LogDisplayMatchSummaryForRecovery() { LogState("DisplayMatchSummaryForRecovery"); }
		public event FKD				DisplayNotificationFor = LogDisplayNotificationFor;		static private void LogDisplayNotificationFor	(PFD a) { LogState("DisplayNotificationFor"); }
		public event FKD				DisplayScoreFor = LogDisplayScoreFor;					static private void LogDisplayScoreFor			(PFD a) { LogState("DisplayScoreFor"); }
		public event EKD				DisplayServiceOver = LogDisplayServiceOver;				static private void LogDisplayServiceOver		() { LogState("DisplayServiceOver"); }
		public event FKD				Foul = LogFoul;											static private void LogFoul						(PFD a) { LogState("Foul", a); }
		public event EKD				GameComplete = LogGameComplete;							static private void LogGameComplete				() { LogState("GameComplete"); }
		public event FKD				GamePoint = LogGamePoint;								static private void LogGamePoint				(PFD a) { LogState("GamePoint", a); }
		public event FKD				GameWon = LogGameWon;									static private void LogGameWon					(PFD a) { LogState("GameWon", a); }
		public event EKD				GetReady = LogGetReady;									static private void LogGetReady					() { LogState("GetReady"); }
		public event FKD				GoodReturn = LogGoodReturn;								static private void LogGoodReturn				(PFD a) { LogState("GoodReturn", a); }
		public event FKD				GoodService = LogGoodService;							static private void LogGoodService				(PFD a) { LogState("GoodService", a); }
		public event FKD				LetService = LogLetService;								static private void LogLetService				(PFD a) { LogState("LetService", a); }
		public event FKD				MatchPoint = LogMatchPoint;								static private void LogMatchPoint				(PFD a) { LogState("MatchPoint", a); }
		public event FKD				MatchWon = LogMatchWon;									static private void LogMatchWon					(PFD a) { LogState("MatchWon", a); }
		public event EKD				MidGameEndChange = LogMidGameEndChange;					static private void LogMidGameEndChange			() { LogState("MidGameEndChange"); }
		public event EKD				OfferReplay = LogOfferReplay;							static private void LogOfferReplay				() { LogState("OfferReplay"); }
		public event EKD				Player1Served = LogPlayer1Served;						static private void LogPlayer1Served			() { LogState("Player1Served"); }
		public event EKD				Player2Served = LogPlayer2Served;						static private void LogPlayer2Served			() { LogState("Player2Served"); }
		public event EKD				Player1ToServe = LogPlayer1ToServe;						static private void LogPlayer1ToServe			() { LogState("Player1ToServe"); }
		public event EKD				Player2ToServe = LogPlayer2ToServe;						static private void LogPlayer2ToServe			() { LogState("Player2ToServe"); }
		public event EKD				Player1WonPoint = LogPlayer1WonPoint;					static private void LogPlayer1WonPoint			() { LogState("Player1WonPoint"); }
		public event EKD				Player2WonPoint = LogPlayer2WonPoint;					static private void LogPlayer2WonPoint			() { LogState("Player2WonPoint"); }
		public event EKD				PointComplete = LogPointComplete;						static private void LogPointComplete			() { LogState("PointComplete"); }
		public event EKD				PrepareForNextPoint = LogPrepareForNextPoint;			static private void LogPrepareForNextPoint		() { LogState("PrepareForNextPoint"); }
		public event EKD				ReplayPoint = LogReplayPoint;							static private void LogReplayPoint				() { LogState("ReplayPoint"); }
		public event FKD				ServeWhenReady = LogServeWhenReady;						static private void LogServeWhenReady			(PFD a) { LogState("ServeWhenReady", a); }
		public event EKD				SuddenDeath = LogSuddenDeath;							static private void LogSuddenDeath				() { LogState("SuddenDeath"); }
		public event EKD				TellPlayer1ToReceive = LogTellPlayer1ToReceive;			static private void LogTellPlayer1ToReceive		() { LogState("TellPlayer1ToReceive"); }
		public event EKD				TellPlayer1ToServe = LogTellPlayer1ToServe;				static private void LogTellPlayer1ToServe		() { LogState("TellPlayer1ToServe"); }
		public event EKD				TidyUpAfterPoint = LogTidyUpAfterPoint;					static private void LogTidyUpAfterPoint			() { LogState("TidyUpAfterPoint"); }
		public event EKD				TieBreak = LogTieBreak;									static private void LogTieBreak					() { LogState("TieBreak"); }
		public event EKD				UpdateScorers = LogUpdateScorers;						static private void LogUpdateScorers			() { LogState("UpdateScorers"); }
		public event FKD				Winner = LogWinner;										static private void LogWinner					(PFD a) { LogState("Winner", a); }
		
		/// <summary>
		/// These pass straight through to the shared players object, so their values follow every
		/// change made through SetPlayers, SetServer, Restore and the state transitions.
		/// </summary>
		public PFD						Receiver			{ get { return _players.NB; } }
		public PFD						Player1				{ get { return _players.MB; } }
		public PFD						Player2				{ get { return _players.QB; } }
		public TJD						CurrentMatchRules	{ get { return _matchRules; } }
		public PFD						Server				{ get { return _players.RB; } }
		
		/// <summary>
		/// The same pair goes to the scorer, the players object and the service tracker, so all
		/// three hold one consistent player pair.
		/// </summary>
		public void		SetPlayers	(PFD aPlayer1, PFD aPlayer2)				{ _scorer.EC(aPlayer1, aPlayer2);	_players.TB(aPlayer1, aPlayer2);	_serviceTracker.OB(aPlayer1, aPlayer2); }
		/// <summary>
		/// Every external event enters here. Whether it changes state, reaches the point rules or
		/// is ignored depends on the current state.
		/// </summary>
		public void		HandleEvent	(HAD aEvent)								{ _machine.GB(aEvent); }
		
		/// <summary>
		/// Rules must be rebuilt before the scorer receives them, so the scorer works with the
		/// restored rules rather than the ones from the constructor. The saved state name only
		/// picks where to resume. A save taken in GameWonState or GameWonAfterRecoveryState resumes
		/// in GameWonAfterRecoveryState, a won match resumes in MatchWonAfterRecoveryState, and any
		/// other name falls through. For example, "PointInProgress" resumes in
		/// PointCompleteAfterRecoveryState.
		/// </summary>
		public void		Restore		(ZVD aSave)
		{
			isMatchInProgress = true;
			_matchRules = new AKD(aSave.DB);
			_scorer.FC(_matchRules);
			_gameRules.EB(aSave.BB);
			_players.WB(aSave.CB);
			// Names are compared as strings against each state's RB, so renaming a state's
			// constructor argument changes which saves match here.
			if (aSave.AB == _gameWonState.RB || aSave.AB == _gameWonAfterRecoveryState.RB) { _machine.KB(_gameWonAfterRecoveryState, null); return; }
			if (aSave.AB == _matchWonState.RB || aSave.AB == _matchWonAfterRecoveryState.RB) { _machine.KB(_matchWonAfterRecoveryState, null); return; }
			_machine.KB(_pointCompleteAfterRecoveryState, null);
		}
		
		/// <summary>
		/// Returns null until StartMatch or Restore has run. Otherwise it captures game rules,
		/// players, match rules and the current state's name, which Restore later matches against.
		/// </summary>
		public ZVD		Save		()
		{
			if (!isMatchInProgress) { return null; }
			// The cast works because every state created in SetupStateMachine derives from
			// UmpireState.
			UmpireState currentState = (UmpireState) _machine.JB;
			ZVD save = new ZVD();
			save.BB = _gameRules.FB();
			save.CB = _players.XB();
			save.DB = _matchRules.EB();
			save.AB = currentState.RB;
			// Records whether the match finished, in the live or the after-recovery won state, so a
			// save taken after restoring a won match still stores true here.
			save.EB = ReferenceEquals(currentState, _matchWonState) || ReferenceEquals(currentState, _matchWonAfterRecoveryState);
			return save;
		}
		
		/// <summary>
		/// Only allowed before StartMatch or Restore. Afterwards the server is changed only through
		/// the players object and the states.
		/// </summary>
		public void		SetServer		(PFD aServer)					{ if (isMatchInProgress) { throw new InvalidOperationException("You can't set the server - the match is in progress!"); }	_players.YB(aServer); }
		/// <summary>
		/// The flag is set before anything else, so a second call throws. The scorer gets the
		/// current match rules and the players object is updated before the machine is called.
		/// </summary>
		public void		StartMatch		()								{ if (isMatchInProgress) { throw new InvalidOperationException("You can't start the match - it's already in progress!"); }	isMatchInProgress = true;	_scorer.FC(_matchRules);	_players.AC();	_machine.HB(); }
		
		/// <summary>
		/// Each scorer event is turned into a public event (GamePoint, MatchPoint) or into a
		/// machine event (the rest) by the Do* handlers below.
		/// </summary>
		private void BindCommandEvents		()			{ _scorer.SB						+= DoGamePoint;
														  _scorer.TB						+= DoGameWon;
														  _scorer.UB						+= DoMatchPoint;
														  _scorer.VB						+= DoMatchWon;
														  _scorer.WB						+= DoPointWon;
														  _scorer.XB						+= DoSuddenDeath;
														  _scorer.YB						+= DoTieBreak; }
		/// <summary>
		/// The waiting state is the one handed to the machine's constructor. Every other state is
		/// reached only through transitions or Restore.
		/// </summary>
		private void SetupStateMachine()				{ 
														  _gameWonState = new GameWonState(this);
														  _gameWonAfterRecoveryState = new GameWonAfterRecoveryState(this);
														  _letServiceState = new LetServiceState(this);
														  _matchWonState = new MatchWonState(this);
														  _matchWonAfterRecoveryState = new MatchWonAfterRecoveryState(this);
														  _midGameEndChangeState = new MidGameEndChangeState(this);
														  _pointCompleteState = new PointCompleteState(this);
														  _pointCompleteAfterRecoveryState = new PointCompleteAfterRecoveryState(this);
														  _pointInProgressState = new PointInProgressState(this);
														  _preparingForNewGameState = new PreparingForNewGameState(this);
														  _replayPointState = new ReplayPointState(this);
														  _suddenDeathState = new SuddenDeathState(this);
														  _tieBreakState = new TieBreakState(this);
														  _waitingToStartTheMatchState = new WaitingToStartTheMatchState(this);
														  _machine = new QL(_waitingToStartTheMatchState);
														}
		
		/// <summary>
		/// A server change raises ChangeServer and then feeds an XFD into the machine. The mid-game
		/// end change, point complete, tie-break and sudden-death states answer an XFD with
		/// DisplayServiceOver.
		/// </summary>
		private void	DoServerChanged	(PFD a)		{ OnChangeServer(a);	HandleEvent(new XFD()); }
		
		/// <summary>
		/// Listeners hear about the bad service before the scorer and then the service tracker are
		/// updated.
		/// </summary>
		private void	OnBadService	(PFD a)		{ BadService(a);	_scorer.ZB(a);	_serviceTracker.QB(a); }
		/// <summary>
		/// Unlike the other handlers this raises no public event. It only updates the players
		/// object and the scorer.
		/// </summary>
		private void	RecordFault		(PFD a)		{ _players.SB(a);	_scorer.AC(a); }
		private void	OnChangeEnds	()			{ ChangeEnds(); }
		private void	OnChangeServer	(PFD a)		{ ChangeServer(a); }
		private void	OnDisplayGameSummary	()		{ DisplayGameSummary(); }
		private void	OnDisplayGameSummaryFor	(PFD a)	{ DisplayGameSummaryFor(a); }
		private void	OnDisplayMatchSummary	()		{ DisplayMatchSummary(); }
		private void	OnDisplayMatchSummaryForRecovery()	{ DisplayMatchSummaryForRecovery(); }
		private void	OnDisplayNotificationFor(PFD a)	{ DisplayNotificationFor(a); }
		private void	OnDisplayScoreFor		(PFD a)	{ DisplayScoreFor(a); }
		private void	OnDisplayServiceOver	()		{ DisplayServiceOver(); }
		private void	OnFoul			(PFD a)		{ Foul(a);	_scorer.BC(a); }
		private void	OnGameComplete	()			{ GameComplete(); }
		private void	OnGameWon		(PFD a)		{ GameWon(a); }
		private void	OnGoodReturn	(PFD a)		{ GoodReturn(a); }
		private void	OnGoodService	(PFD a)		{ GoodService(a);	_scorer.CC(a);	_serviceTracker.QB(a); }
		private void	OnLetService	(PFD a)		{ LetService(a); }
		private void	OnMatchWon		(PFD a)		{ MatchWon(a); }
		private void	OnMidGameEndChange	()		{ MidGameEndChange(); }
		private void	OnOfferReplay	()			{ OfferReplay(); }
		private void	OnPlayer1Served	()			{ Player1Served(); }
		private void	OnPlayer2Served	()			{ Player2Served(); }
		private void	OnPlayer1ToServe()			{ Player1ToServe(); }
		private void	OnPlayer2ToServe()			{ Player2ToServe(); }
		private void	OnPointComplete	()			{ PointComplete(); }
		private void	OnPrepareForNextPoint	()	{ PrepareForNextPoint(); }
		private void	OnGetReady		()			{ GetReady(); }
		/// <summary>
		/// The players object is updated with the current server before listeners hear ReplayPoint,
		/// so they see the server after that update.
		/// </summary>
		private void	OnReplayPoint	()			{ _players.ZB(_players.RB);	ReplayPoint(); }
		/// <summary>
		/// The server is read at call time, so the event and the tracker both get whoever is
		/// serving now.
		/// </summary>
		private void	OnServeWhenReady()			{ ServeWhenReady(_players.RB);	_serviceTracker.PB(_players.RB); }
		private void	OnSuddenDeath	()			{ SuddenDeath(); }
		private void	OnTellPlayer1ToReceive	()	{ TellPlayer1ToReceive(); }
		private void	OnTellPlayer1ToServe	()	{ TellPlayer1ToServe(); }
		private void	OnTidyUpAfterPoint		()	{ TidyUpAfterPoint(); }
		/// <summary>
		/// The players object is updated before TieBreak is raised, so listeners see the players
		/// after the tie-break change.
		/// </summary>
		private void	OnTieBreak		()			{ _players.BC();	TieBreak(); }
		private void	OnUpdateScorers	()			{ UpdateScorers(); }
		/// <summary>
		/// Winner and the matching per-player event are raised before the scorer records the point.
		/// A winner that is not _players.OB by reference counts as a Player2WonPoint.
		/// </summary>
		private void	OnWinner		(RFD a)		{ Winner(a);	if (ReferenceEquals(a, _players.OB)) { Player1WonPoint(); } else { Player2WonPoint(); }	_scorer.DC(a); }
		
		/// <summary>
		/// GamePoint and MatchPoint are only announced. The other Do* handlers wrap the player in
		/// an event object that the current state turns into a transition.
		/// </summary>
		private void	DoGamePoint		(PFD a)		{ GamePoint(a); }
		private void	DoGameWon		(PFD a)		{ _machine.GB(new SHD(a)); }
		private void	DoMatchPoint	(PFD a)		{ MatchPoint(a); }
		private void	DoMatchWon		(PFD a)		{ _machine.GB(new THD(a)); }
		private void	DoPointWon		(PFD a)		{ _machine.GB(new RID(a)); }
		private void	DoSuddenDeath	(PFD a)		{ _machine.GB(new DJD(a)); }
		private void	DoTieBreak		(PFD a)		{ _machine.GB(new EJD(a)); }
		
		/// <summary>
		/// Base for every state. SB runs on entry and UB on each event, and subclasses supply the
		/// behaviour through OnEnter and OnHandleEvent.
		/// </summary>
		[NJF(OJF.ERROR, "/logs/umpireStates.log", false, ""),
			NJF(OJF.ERROR, "/logs/umpireAllInOne.log", false, "[States]")
		]
		private abstract class UmpireState : KL
		{
			protected readonly Umpire _umpire;
			
			/// <summary>
			/// Starts with an empty handler so ChangeState can raise it without a null check.
			/// Raising it with a target state and data is the only way these states ask for a
			/// transition.
			/// </summary>
			public event RL QB = delegate { };
			
			/// <summary>
			/// The name logged on entry, written by Save and compared by Restore.
			/// </summary>
			public string RB { get; private set; }
			
			protected UmpireState (Umpire aUmpire, string aName)
			{
				_umpire = aUmpire;
				RB = aName;
			}
			
			public void SB (NL a)
			{
				TL.NB(typeof(UmpireState)).AB("{0,20} {1}", new object[] { "Entering state:", RB });
				OnEnter(a);
			}
			
			/// <summary>
			/// Returns true only when the subclass handled the event. Unhandled events are logged
			/// as ignored and reported as false.
			/// </summary>
			public bool UB (JL a)
			{
				TL.NB(typeof(UmpireState)).AB("{0,20} {1, -20}", new object[] { "Handling event:", ID.AB(a.GetType()) });
				if (OnHandleEvent(a)) { return true; }
				LogIgnoredEvent(a);
				return false;
			}
			
			/// <summary>
			/// None of the states in this class override this, so it does nothing for every state
			/// here.
			/// </summary>
			public virtual void TB (NL a) { }
			
			protected void LogIgnoredEvent (JL a)
			{
				TL.NB(typeof(UmpireState)).AB("{0,20} {1}", new object[] { "Ignoring event:", ID.AB(a.GetType()) });
			}
			
			protected virtual void OnEnter (NL a) { }
			
			protected virtual bool OnHandleEvent (JL a) { return false; }
			
			protected virtual void ChangeState (KL aState)				{ QB(aState, null); }
			protected virtual void ChangeState (KL aState, NL aData)	{ QB(aState, aData); }
		}
		
		/// <summary>
		/// Entered from PointInProgressState when the point rules ask for a replay. It waits for a
		/// CJD to start the point again.
		/// </summary>
		private sealed class ReplayPointState : UmpireState
		{
			public ReplayPointState (Umpire aUmpire) : base(aUmpire, "ReplayPointState") { }
			
			protected override void OnEnter (NL a) { _umpire.OnReplayPoint(); }
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// Reached when the scorer reports a game won during a point. Its entry data must hold the
		/// winner as an RFD, because that value is cast and reused for GameWon and
		/// DisplayGameSummaryFor.
		/// </summary>
		private sealed class GameWonState : UmpireState
		{
			public GameWonState (Umpire aUmpire) : base(aUmpire, "GameWonState") { }
			
			protected override void OnEnter (NL a)
			{
				// The players object is updated before any events are raised, so listeners see the
				// state after the change.
				_umpire._players.CC();
				RFD winner = (RFD) a.BB;
				_umpire.OnGameWon(winner);
				_umpire.OnPointComplete();
				_umpire.OnGameComplete();
				_umpire.OnUpdateScorers();
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnDisplayGameSummary();
				_umpire.OnDisplayGameSummaryFor(winner);
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				// OID moves on to the next game. Every other event is ignored.
				if (a is OID) { ChangeState(_umpire._preparingForNewGameState); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// Used only after Restore. It redraws scorers and the game summary without raising GameWon
		/// or GameComplete again, because those ran before the save.
		/// </summary>
		private sealed class GameWonAfterRecoveryState : UmpireState
		{
			public GameWonAfterRecoveryState (Umpire aUmpire) : base(aUmpire, "GameWonAfterRecoveryState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire.OnUpdateScorers();
				_umpire.OnDisplayGameSummary();
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is OID) { ChangeState(_umpire._preparingForNewGameState); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// Reached when the scorer reports the match won. Both GameWon and MatchWon are raised for
		/// the same winner, which must be an RFD in the entry data.
		/// </summary>
		private sealed class MatchWonState : UmpireState
		{
			public MatchWonState (Umpire aUmpire) : base(aUmpire, "MatchWonState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire.OnGameWon((RFD) a.BB);
				_umpire.OnMatchWon((RFD) a.BB);
				_umpire.OnPointComplete();
				_umpire.OnGameComplete();
				_umpire.OnUpdateScorers();
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnDisplayMatchSummary();
			}
			
			/// <summary>
			/// There are no transitions out of a won match, so UB logs every later event as
			/// ignored.
			/// </summary>
			protected override bool OnHandleEvent (JL a) { return false; }
		}
		
		/// <summary>
		/// Used only after Restore. It shows the recovery match summary instead of replaying the
		/// win events, and like MatchWonState it handles nothing.
		/// </summary>
		private sealed class MatchWonAfterRecoveryState : UmpireState
		{
			public MatchWonAfterRecoveryState (Umpire aUmpire) : base(aUmpire, "MatchWonAfterRecoveryState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire.OnUpdateScorers();
				_umpire.OnDisplayMatchSummaryForRecovery();
			}
			
			protected override bool OnHandleEvent (JL a) { return false; }
		}
		
		/// <summary>
		/// Entered instead of PointCompleteState when IsEndChangeDue is true, or from
		/// PointCompleteState on an MID. Its entry data must hold the point winner as an RFD.
		/// </summary>
		private sealed class MidGameEndChangeState : UmpireState
		{
			public MidGameEndChangeState (Umpire aUmpire) : base(aUmpire, "MidGameEndChangeState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire._players.VB();
				_umpire.OnPointComplete();
				_umpire.OnUpdateScorers();
				_umpire.OnDisplayScoreFor((RFD) a.BB);
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnMidGameEndChange();
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else if (a is XFD) { _umpire.OnDisplayServiceOver(); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// The ordinary state after a point. It announces the score and a replay offer, then waits
		/// for the next point, an end change or a server change.
		/// </summary>
		private sealed class PointCompleteState : UmpireState
		{
			public PointCompleteState (Umpire aUmpire) : base(aUmpire, "PointComplete") { }
			
			/// <summary>
			/// Holds the entry data so an MID can forward the same point winner to
			/// MidGameEndChangeState, whose OnEnter casts it. Without this, the end-change state
			/// would receive no winner.
			/// </summary>
			NL _lastData;
			
			protected override void OnEnter (NL a)
			{
				_lastData = a;
				_umpire._players.VB();
				_umpire.OnPointComplete();
				_umpire.OnUpdateScorers();
				_umpire.OnDisplayScoreFor((RFD) a.BB);
				_umpire.OnDisplayNotificationFor((RFD) a.BB);
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnOfferReplay();
				_umpire.OnPrepareForNextPoint();
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is MID) { ChangeState(_umpire._midGameEndChangeState, _lastData); }
				else if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else if (a is XFD) { _umpire.OnDisplayServiceOver(); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// Used only after Restore. It redraws scorers and prompts the right side without raising
		/// PointComplete or any score display for a point that ended before the save.
		/// </summary>
		private sealed class PointCompleteAfterRecoveryState : UmpireState
		{
			public PointCompleteAfterRecoveryState (Umpire aUmpire) : base(aUmpire, "PointCompleteAfterRecovery") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire.OnUpdateScorers();
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnPrepareForNextPoint();
				// Which prompt is sent depends on whether the current server is _players.OB by
				// reference. The same test is used in PreparingForNewGameState.
				if (ReferenceEquals(_umpire.Server, _umpire._players.OB)) { _umpire.OnTellPlayer1ToServe(); return; }
				_umpire.OnTellPlayer1ToReceive();
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); return true; }
				return false;
			}
		}
		
		/// <summary>
		/// The only state that passes input to the point rules. Their callbacks become Umpire
		/// events or transitions, and the scorer's results come back as THD, SHD, RID, EJD or DJD
		/// events.
		/// </summary>
		private sealed class PointInProgressState : UmpireState
		{
			/// <summary>
			/// Created once when the state is built and reused for every point, with AD called on
			/// each entry.
			/// </summary>
			MKD _pointRules;
			
			public PointInProgressState (Umpire aUmpire) : base(aUmpire, "PointInProgress") { CreatePointRules(); }
			
			protected override void OnEnter (NL a) { _pointRules.AD(); }
			
			protected override bool OnHandleEvent (JL a)
			{
				// The scorer events arrive in this state because they follow from the point rules,
				// through _umpire.OnWinner and the scorer. Each payload is re-wrapped as the entry
				// data that the target state casts.
				if (a is THD) { ChangeState(_umpire._matchWonState, new NL(((THD) a).BB)); }
				else if (a is SHD) { ChangeState(_umpire._gameWonState, new NL(((SHD) a).BB)); }
				else if (a is RID)
				{
					NL data = new NL(((RID) a).BB);
					// The end-change check runs after the point is scored, using the current match
					// rules, including those replaced by Restore.
					if (IsEndChangeDue) { ChangeState(_umpire._midGameEndChangeState, data); }
					else { ChangeState(_umpire._pointCompleteState, data); }
				}
				else if (a is EJD) { ChangeState(_umpire._tieBreakState, new NL(((EJD) a).BB)); }
				else if (a is DJD) { ChangeState(_umpire._suddenDeathState, new NL(((DJD) a).BB)); }
				else
				{
					// Any other HAD goes to the point rules, whose result decides whether UB logs
					// it as ignored. An event that is not an HAD is always refused here.
					if (a is HAD)
					{
						TL.NB(typeof(UmpireState)).AB("{0,20} {1, -20} to the PointsRules", new object[] { "Passing event:", ID.AB(a.GetType()) });
						return _pointRules.IC((HAD) a);
					}
					return false;
				}
				return true;
			}
			
			private bool IsEndChangeDue { get { return _umpire._gameRules.GB(_umpire._matchRules); } }
			
			/// <summary>
			/// The player and server getters read the Umpire on each call, so the rules follow
			/// later SetPlayers and server changes without being rebuilt. JC runs only after every
			/// callback and getter is assigned.
			/// </summary>
			private void CreatePointRules ()
			{
				_pointRules = new MKD();
				_pointRules.KC += HandleBadService;
				_pointRules.LC += HandleFault;
				_pointRules.MC += _umpire.OnFoul;
				_pointRules.NC += HandleGoodReturn;
				_pointRules.OC += HandleGoodService;
				_pointRules.PC += HandleReplay;
				_pointRules.QC += HandleLetService;
				_pointRules.RC += HandleServeWhenReady;
				_pointRules.SC += _umpire.OnWinner;
				_pointRules.XC = GetPlayer1;
				_pointRules.YC = GetPlayer2;
				_pointRules.ZC = GetServer;
				_pointRules.JC();
			}
			
			private void HandleBadService		(RFD a)	{ _umpire.OnBadService(a); }
			private void HandleFault			(RFD a)	{ _umpire.RecordFault(a); }
			private void HandleGoodReturn		(RFD a)	{ _umpire.OnGoodReturn(a); }
			private void HandleGoodService		(RFD a)	{ _umpire.OnGoodService(a); }
			/// <summary>
			/// Replay and let service change state from inside a point-rules callback. The other
			/// callbacks only raise events on the Umpire.
			/// </summary>
			private void HandleReplay			(RFD a)	{ ChangeState(_umpire._replayPointState); }
			private void HandleLetService		(RFD a)	{ ChangeState(_umpire._letServiceState, new NL(a)); }
			private void HandleServeWhenReady	(RFD a)	{ _umpire.OnServeWhenReady(); }
			private PFD GetPlayer1	()	{ return _umpire.Player1; }
			private PFD GetPlayer2	()	{ return _umpire.Player2; }
			private PFD GetServer	()	{ return _umpire._players.RB; }
		}
		
		/// <summary>
		/// Entered after a game is won, in the live or the recovery path. It updates the players
		/// object, changes ends and prompts for serve or receive, then waits for a CJD.
		/// </summary>
		private sealed class PreparingForNewGameState : UmpireState
		{
			public PreparingForNewGameState (Umpire aUmpire) : base(aUmpire, "PreparingForNewGameState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire._players.UB();
				_umpire.OnChangeEnds();
				if (ReferenceEquals(_umpire.Server, _umpire._players.OB)) { _umpire.OnTellPlayer1ToServe(); return; }
				_umpire.OnTellPlayer1ToReceive();
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// Entered from a point when the scorer reports sudden death. Its entry data must hold an
		/// RFD, and it handles CJD and XFD like the other between-point states.
		/// </summary>
		private sealed class SuddenDeathState : UmpireState
		{
			public SuddenDeathState (Umpire aUmpire) : base(aUmpire, "SuddenDeathState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire._players.VB();
				_umpire.OnPointComplete();
				_umpire.OnUpdateScorers();
				_umpire.OnDisplayScoreFor((RFD) a.BB);
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnSuddenDeath();
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else if (a is XFD) { _umpire.OnDisplayServiceOver(); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// Entered when the scorer reports a tie-break. OnTieBreak updates the players object
		/// before announcing, and here PointComplete comes last, after the score display.
		/// </summary>
		private sealed class TieBreakState : UmpireState
		{
			public TieBreakState (Umpire aUmpire) : base(aUmpire, "TieBreakState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire._players.VB();
				_umpire.OnTieBreak();
				_umpire.OnUpdateScorers();
				_umpire.OnDisplayScoreFor((RFD) a.BB);
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnPointComplete();
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else if (a is XFD) { _umpire.OnDisplayServiceOver(); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// The machine's starting state. It raises GetReady on entry and moves to a point on the
		/// first CJD.
		/// </summary>
		private sealed class WaitingToStartTheMatchState : UmpireState
		{
			public WaitingToStartTheMatchState (Umpire aUmpire) : base(aUmpire, "WaitingToStartTheMatchState") { }
			
			protected override void OnEnter (NL a) { _umpire.OnGetReady(); }
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else { return false; }
				return true;
			}
		}
		
		/// <summary>
		/// Entered from a point through the let-service callback. It carries the player the rules
		/// passed, tidies up and then announces the let for that player.
		/// </summary>
		private sealed class LetServiceState : UmpireState
		{
			public LetServiceState (Umpire aUmpire) : base(aUmpire, "LetServiceState") { }
			
			protected override void OnEnter (NL a)
			{
				_umpire.OnTidyUpAfterPoint();
				_umpire.OnLetService((RFD) a.BB);
			}
			
			protected override bool OnHandleEvent (JL a)
			{
				if (a is CJD) { ChangeState(_umpire._pointInProgressState); }
				else { return false; }
				return true;
			}
		}
	}
}
