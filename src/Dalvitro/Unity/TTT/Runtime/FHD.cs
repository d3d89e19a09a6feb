/*
 * Runs one two-player match: it builds the board, the game object, both sides and the on-screen
 * pieces, then reacts to the game's many events and to peer callbacks by updating those pieces and
 * feeding new actions back into the game. Actions reach the game through Dispatch, either at once
 * or after a delay through the scheduler. Outside code learns of saves, clean-up, menu and lobby
 * requests, results and game over through the class's events. VC has to run first, because it
 * creates most of the fields every other method uses; Dispose later unregisters what VC registered
 * with YED.XC.
 */
using System.Runtime.CompilerServices;

namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using Definitions;
	using DTO;
	using Serializer;
	using UnityEngine;

	public sealed class FHD : SYC, IDisposable
	{
		private readonly VC recording;
		private readonly MDD opponentSettings;
		private readonly Action exitAction;
		private readonly UWB moveWatcher;
		private readonly VWB roundTracker;
		private readonly AAC settings;
		private readonly UIB controllerGroup;
		private readonly DYB stats;
		private readonly QD uiRoot;
		private readonly TG timer;
		private readonly SM notifier;
		private readonly BEB resultScreens;
		private SKD storage;
		private readonly CH scheduler;
		private JHD actionFactory;
		/// <summary>
		/// Starts as settings.HC and is handed to the game in CreateGame. It is replaced on each
		/// turn change and after XE restores a snapshot, and OnTurnTimedOut passes it to the sides.
		/// </summary>
		private PFD currentPlayer;
		private AUC menu;
		/// <summary>
		/// Each backing delegate starts as a private static no-op that stays in the invocation
		/// list, so raising it with a plain call never finds null, even after every outside
		/// subscriber has been removed.
		/// </summary>
		private Action saved = EmptySaved;
		private Action cleanedUp = EmptyCleanedUp;
		private Action closed = EmptyClosed;
		private bool disposed;
		private RBD hud;
		private CDD scoreBoard;
		private Action<TJD> gameStarting = EmptyGameStarting;
		private Action<TJD> turnAwaited = EmptyTurnAwaited;
		private Action menuRequested = EmptyMenuRequested;
		private Action<IZ> resultShown = EmptyResultShown;
		private Action<IZ> gameOver = EmptyGameOver;
		private Action lobbyReset = EmptyLobbyReset;
		private IJD board;
		private NHD players;
		private MW recordButton;
		private NGD game;
		private WXB boardView;
		private PJC cameraRig;
		private DLB resultFlow;
		
		public event Action LE
		{
			add => saved += value;
			remove => saved -= value;
		}
		public event Action ME
		{
			add => cleanedUp += value;
			remove => cleanedUp -= value;
		}
		public event Action OE
		{
			add => closed += value;
			remove => closed -= value;
		}
		
		
		public event Action<TJD> PE
		{
			add => gameStarting += value;
			remove => gameStarting -= value;
		}
		public event Action<TJD> QE
		{
			add => turnAwaited += value;
			remove => turnAwaited -= value;
		}
		public event Action RE
		{
			add => menuRequested += value;
			remove => menuRequested -= value;
		}
		public event Action<IZ> TE
		{
			add => resultShown += value;
			remove => resultShown -= value;
		}
		public event Action<IZ> UE
		{
			add => gameOver += value;
			remove => gameOver -= value;
		}
		public event Action VE
		{
			add => lobbyReset += value;
			remove => lobbyReset -= value;
		}


		/// <summary>
		/// Stores the injected dependencies and creates only the internal helpers. The move watcher
		/// gets OnMoveTimeout as its callback, and config.VB sizes the round tracker, as
		/// settings.VB later sizes the board in VC.
		/// </summary>
		public FHD(AAC config, SKD store, QD root, SM messenger, BEB screens, MDD opponent, Action onExit)
		{
			settings = config;
			storage = store;
			uiRoot = root;
			notifier = messenger;
			resultScreens = screens;
			opponentSettings = opponent;
			exitAction = onExit;
			recording = new VC();
			controllerGroup = new UIB("GameController");
			scheduler = new CH();
			timer = new TG();
			moveWatcher = new UWB(OnMoveTimeout);
			stats = new DYB();
			roundTracker = new VWB(config.VB);
		}


		/// <summary>
		/// The disposed flag makes a second call do nothing. Board and side views are unregistered
		/// from YED.XC before they are disposed, reversing the registration at the end of VC; that
		/// step indexes players at 1 and 2, which VC fills. storage is cleared last so later saves
		/// cannot reach it.
		/// </summary>
		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			disposed = true;
			UJ.AB(recording);
			if (YED.XC != null)
			{
				YED.XC.LC(board);
				YED.XC.MC(players[1].GD, players[2].GD);
			}
			UJ.AB(menu);
			UJ.AB(timer);
			UJ.AB(scoreBoard);
			UJ.AB(players);
			UJ.AB(board);
			UJ.AB(boardView);
			UJ.AB(moveWatcher);
			UJ.AB(stats);
			UJ.AB(roundTracker);
			UJ.AB(hud);
			UJ.AB(resultFlow);
			UJ.AB(controllerGroup);
			UJ.AB(scheduler);
			storage = null;
			YED.UC();
		}
		/// <summary>
		/// Returns to the lobby: it resets volume and the UI pieces, raises lobbyReset, then queues
		/// a CJD action half a second later through Dispatch.
		/// </summary>
		public void WE()
		{
			PrepareSound();
			players.HB();
			players.GB();
			players.KB();
			scoreBoard.KB();
			scoreBoard.PB();
			menu.RB();
			menu.UB();
			recordButton.XJ();

			lobbyReset();
			Dispatch(new CJD(), 0.5f);
		}
		/// <summary>
		/// Construction order matters: the game is created before the action factory, whose
		/// GetCurrentPlayer and GetOtherPlayer read game. The board exists before players.JB and
		/// moveWatcher.HB receive it. Both sides' HD events route into OnPlayerMoved with their own
		/// player, so either side's move follows one path.
		/// </summary>
		public void VC()
		{
			VFD firstPlayer = settings.FC;
			SFD secondPlayer = settings.GC;
			currentPlayer = settings.HC;

			board = new IJD(settings.VB);
			CreateGame(settings.AC, settings.WB, firstPlayer, secondPlayer);
			CreateHud();
			CreateScoreBoard();
			CreateMenu();
			AddRecordButton();

			// settings.DC picks MBD.MB() over MBD.LB(). The same flag also picks the volume in
			// PrepareSound and is passed to the menu and to PU on each move.
			var firstSide = new LHD(firstPlayer, new FID(), settings.DC ? MBD.MB() : MBD.LB(), settings.BC, settings.CC, XJC.BC(), true);
			var secondSide = new YGD(secondPlayer, opponentSettings.XC);
			firstSide.HD += _ => OnPlayerMoved(firstPlayer);
			secondSide.HD += _ => OnPlayerMoved(secondPlayer);
			players = new NHD(firstSide, secondSide);
			players.JB(board);
			moveWatcher.HB(board);
			stats.RD.XB(firstPlayer);
			actionFactory = new JHD(firstPlayer, secondPlayer, GetCurrentPlayer, GetOtherPlayer);
			boardView = new WXB(board, firstSide.GD, secondSide.GD);
			YED.XC.JC(board);
			YED.XC.KC(players[1].GD, players[2].GD);
			YED.SB(OnPeerFinished, OnPeerFinishedWithCode, OnPeerStalled, OnPeerStalledWithCode, OnPeerRejected);
		}

		/// <summary>
		/// Restarts in place: the UI pieces are set first, then scheduler.BB runs before the board,
		/// board view and players are touched. IAD goes out with zero delay, so the game handles it
		/// before this method returns.
		/// </summary>
		public void TC()
		{
			SND.MB();
			timer.EB();
			hud.LB();
			scoreBoard.LB();
			menu.SB();
			recordButton.UJ();

			scheduler.BB();
			board.BQ();
			boardView.KB();
			players.FB();
			Dispatch(new IAD(), 0f);
		}
		/// <summary>
		/// Restores a saved match: game.SG applies the snapshot, and currentPlayer is then read
		/// back from game.PG so turn highlighting matches the restored turn rather than the
		/// configured starting player.
		/// </summary>
		public void XE(ZVD snapshot)
		{
			LLD.HLD.FB.JW = board;
			LLD.HLD.FB.QW(BPB.BB);
			cameraRig = LLD.HLD.EB.MX(board, settings.XB);
			cameraRig.AK = true;

			menu.TB();
			scoreBoard.OB(settings.FC.RB, settings.GC.RB, settings.FC.NB, settings.GC.NB);
			recordButton.WJ();
			game.SG(snapshot);
			currentPlayer = game.PG;
		}
		/// <summary>
		/// After the UI is reset, RestartBoard runs through the timer 1.5 seconds later rather than
		/// at once.
		/// </summary>
		public void UC()
		{
			PrepareSound();
			hud.QB();
			scoreBoard.PB();
			menu.UB();
			recordButton.XJ();
			boardView.MB();
			players[1].OD();

			timer.DB(1.5f, RestartBoard);
		}
		/// <summary>
		/// Returns null when no game has been created yet.
		/// </summary>
		public ZVD YE()
			=> game?.TG();

		/// <summary>
		/// ZKD.FB is set true here before ZKD.EB runs, and the results handlers set it back to
		/// false.
		/// </summary>
		public void ZE()
		{
			PrepareSound();
			YED.TC();
			LLD.HLD.FB.JW = board;
			LLD.HLD.FB.QW(BPB.BB);
			var firstPlayer = settings.FC;
			var secondPlayer = settings.GC;

			game.VG();
			menu.QB();
			scoreBoard.JB(firstPlayer.RB, secondPlayer.RB, firstPlayer.NB, secondPlayer.NB);
			recordButton.SJ();

			ZKD.FB = true;
			ZKD.EB();
			cameraRig = LLD.HLD.EB.MX(board, settings.XB);
			cameraRig.AK = true;
		}

		private void OnPeerRejected(FJD peer)
		{
			players.EB(new SID());
			boardView.IB();
			roundTracker.FB();
		}
		/// <summary>
		/// Handles a move from either side. The factory's action for that player is dispatched
		/// immediately, and the rest of the UI and stats then follow. KAC.IAC.MC is only called
		/// when the mover is side 1's player, settings.LC is on and board.DP holds.
		/// </summary>
		private void OnPlayerMoved(RFD player)
		{
			board.YP();
			var action = actionFactory.FB(player);
			Dispatch(action);
			players.EB(new VID(), player);
			scoreBoard.IB();
			menu.PB();
			var view = players[player].GD;
			boardView.JB(view);
			cameraRig.AP();
			moveWatcher.DB(player);
			stats.RD.QB(player);
			roundTracker.GB();
			BD.AD.OC(new PU(player.TB.CB, settings.DC));

			if (player == players[1].FD && settings.LC && board.DP)
			{
				KAC.IAC.MC();
			}
		}
		/// <summary>
		/// Without a code, the finish is reported as KHD.BB, while the WithCode variant passes its
		/// own code to both the tracker and the factory. The peer is cast to QD to read VL, so a
		/// peer of another type would throw InvalidCastException.
		/// </summary>
		protected void OnPeerFinished(FJD peer)
		{
			peer.AQ();
			moveWatcher.EB();
			stats.RD.RB();
			roundTracker.HB(((QD) peer).VL);
			Dispatch(actionFactory.GB(KHD.BB));
		}
		protected void OnPeerFinishedWithCode(FJD peer, KHD code)
		{
			peer.AQ();
			moveWatcher.FB();
			stats.RD.SB(code);
			roundTracker.IB(((QD) peer).VL, code);
			Dispatch(actionFactory.GB(code));
		}
		/// <summary>
		/// A stall without a code dispatches PJD directly, while a stall with a code goes through
		/// the action factory like a finish.
		/// </summary>
		protected void OnPeerStalled(FJD peer)
		{
			peer.ZP();
			Dispatch(new PJD());
			stats.RD.TB();
		}
		protected void OnPeerStalledWithCode(FJD peer, KHD code)
		{
			peer.ZP();
			Dispatch(actionFactory.GB(code));
		}
		protected void OnMoveTimeout(FJD peer)
		{
			players.EB(new HYB());
		}
		private void CreateMenu()
			=> menu = AUC.LB(settings.DC, uiRoot, OnMenuRestart, OnMenuLobby);
		private void CreateHud()
			=> hud = new RBD(notifier, settings.YB, settings.ZB);
		private void CreateScoreBoard()
			=> scoreBoard = new CDD(uiRoot);
		private void AddRecordButton()
			=> recordButton = OD.DB<OZ>().TempWidgets.CreateRecordButton(uiRoot, VG.BB(VG.BB(88f)), WG.BB(WG.BB(209f)), recording);
		/// <summary>
		/// All handlers are attached before QG and UG run, so events the game raises while it is
		/// being set up already reach them.
		/// </summary>
		private void CreateGame(int rounds, int mode, RFD first, RFD second)
		{
			#region [Bindings]

			game = new NGD(rounds, mode);
			game.YE += OnGameCreated;
			game.AF += OnTurnChanged;
			game.ZE += OnRoundSaved;
			game.BF += OnMatchOver;
			game.DF += OnResultsShown;
			game.EF += OnResultsSkipped;
			game.FF += OnBoardMove;
			game.GF += OnScoreChanged;
			game.HF += OnHeld;
			game.IF += OnPlayerHighlighted;
			game.JF += OnRoundEnded;
			game.KF += OnMoveUndone;
			game.LF += OnRoundWonBy;
			game.MF += OnWaiting;
			game.NF += OnMovePlaced;
			game.OF += OnPlayerWon;
			game.PF += OnPlayerScored;
			game.QF += OnPlayerCue;
			game.RF += OnGameQuit;
			game.SF += OnPaused;
			game.TF += OnResumed;
			game.UF += OnIdle;
			game.VF += OnScoreShown;
			game.WF += OnScoreHidden;
			game.XF += OnSecondCue;
			game.YF += OnFirstCue;
			game.ZF += OnRoundFinished;
			game.AG += OnDrawDelayed;
			game.BG += OnShortDelay;
			game.CG += OnBoardReset;
			game.DG += OnTurnTimedOut;
			game.EG += OnVictory;
			game.FG += OnHudPulse;
			game.GG += OnHudSlide;
			game.IG += OnDefeat;
			game.HG += OnBoardCleared;
			game.JG += OnStateSaved;

			#endregion

			game.QG(first, second);
			game.UG(currentPlayer);
		}
		/// <summary>
		/// Only a delay of exactly 0f runs synchronously. For example, WE's Dispatch(new CJD(),
		/// 0.5f) hands RunAction to scheduler.EB, and game.RG runs half a second later with the
		/// captured action.
		/// </summary>
		private void Dispatch(HAD action, float delay = 0f)
		{
			void RunAction() => game.RG(action);
			if (delay == 0f)
			{
				RunAction();
				return;
			}
			scheduler.EB(delay, RunAction);
		}
		/// <summary>
		/// Persists a YCD built from the current game state through storage.IV, then raises saved;
		/// OnStateSaved instead uses storage.LV and does not raise saved.
		/// </summary>
		private void SaveRound()
		{
			storage.IV(new YCD(game.OG));
			saved();
		}
		private void CleanUp()
		{
			SND.MB();
			scoreBoard.LB();
			menu.SB();
			recordButton.UJ();
			players.FB();
			players.DB();
			cleanedUp();
		}
		/// <summary>
		/// settings.DC picks JPB.WB.WB as the volume; otherwise JPB.QB.WB is used.
		/// </summary>
		private void PrepareSound()
		{
			float volume = settings.DC ? JPB.WB.WB : JPB.QB.WB;
			SND.IB(volume);
		}

		protected void OnGameCreated(PFD player)
		{
			players.EB(new WID());
		}
		protected void OnRoundSaved()
		{
			board.KM();
			SaveRound();
		}
		/// <summary>
		/// The outgoing side gets HID before currentPlayer is reassigned and the incoming side gets
		/// IID after, so swapping these lines would message the wrong side.
		/// </summary>
		protected void OnTurnChanged(PFD player)
		{
			players[currentPlayer].JD(new HID());
			currentPlayer = player;
			players[currentPlayer].JD(new IID());
			scoreBoard.KB();
			menu.RB();
		}
		/// <summary>
		/// The summary's JO handler builds its own MC chain when raised, while the chain at the
		/// bottom starts at once with 0.4 and 0.1 passed between steps. KO forwards to RequestMenu
		/// and LO raises gameOver with the summary.
		/// </summary>
		protected void OnMatchOver()
		{
			BD.YC.HB();
			recordButton.TJ();
			CleanUp();
			BD.AD.OC(new RKB());
			var summary = WYC.HO(players[1].FD, players[2].FD, new ADD(game.OG));

			summary.JO += () => MC
				.EB(done => {
					XLB.JB.NB(4.5f);
					summary.UL(done);
				})
				.GB(() => {
					LHB.BB();
					BD.YC.IB();
					Dispatch(new OID());
					controllerGroup.EB(0.5f);
					BD.AD.OC(new SKB());
				})
				.FB(null);
			summary.KO += RequestMenu;
			summary.LO += () => gameOver(summary);

			MC
				.CB(0.4f)
				.GB(summary.VI)
				.HB(0.1f)
				.GB(a => {
					XLB.JB.PB();
					summary.UI(a);
				})
				.GB(BD.YC.IB)
				.FB(null);
		}
		/// <summary>
		/// Shares its set-up with OnResultsSkipped but also updates the record button. It defers
		/// resultFlow.GB and the later clean-up to an MC chain, where the skipped path runs GB,
		/// CleanUp and HB synchronously.
		/// </summary>
		protected void OnResultsShown()
		{
			BD.YC.HB();
			ZKD.FB = false;
			recordButton.VJ();
			players.FB();
			board.KM();
			BD.AD.OC(new TJB());
			resultFlow = new DLB(resultScreens, storage, game.OG, players[1].FD, players[2].FD, players[1].GD,
				turnAwaited, gameStarting, closed, menuRequested, resultShown, exitAction);

			MC
				.CB(0.4f)
				.GB(resultFlow.GB)
				.HB(0.1f)
				.GB(ShowResultsAndClean)
				.FB(null);
		}
		protected void OnResultsSkipped()
		{
			BD.YC.HB();
			ZKD.FB = false;
			players.FB();
			board.KM();
			BD.AD.OC(new TJB());
			resultFlow = new DLB(resultScreens, storage, game.OG, players[1].FD, players[2].FD, players[1].GD,
				turnAwaited, gameStarting, closed, menuRequested, resultShown, exitAction);
			resultFlow.GB();
			CleanUp();
			resultFlow.HB();
		}
		protected void OnBoardMove(PFD player)
		{
			// A missing position in MP or FP is passed on as Vector3.zero instead of null.
			var last = board.MP == null ? Vector3.zero : board.MP.Value;
			stats.RD.YB(player, last, board.RP, board.OP, board.FP == null ? Vector3.zero : board.FP.Value);
			var report = stats.QD();
			hud.HB(report);
		}
		protected void OnScoreChanged(PFD player)
			=> hud.IB(game.OG.FB.EB, game.OG.GB.EB, player.TB.CB);
		protected void OnHeld() {}
		protected void OnPlayerHighlighted(PFD player)
		{
			if (player == players[1].FD)
			{
				ES.MB.JD().WB(0f);
				return;
			}
			ES.MB.KD().WB(0f);
		}
		protected void OnRoundEnded()
		{
			stats.SD();
			players.EB(new AJD());

			if (settings.LC)
			{
				TJD state = game.OG;
				// state.JB is turned into a zero-based index: with JB = 3, both sides' HB entries
				// at index 2 are read and passed to KAC.IAC.RC.
				int round = state.JB - 1;
				int first = state.FB.DB.HB[round];
				int second = state.GB.DB.HB[round];
				KAC.IAC.RC(first, second);
			}
		}
		protected void OnMoveUndone(PFD player)
		{
			stats.RD.VB();
			hud.KB();
		}
		protected void OnRoundWonBy(PFD player)
		{
			// Reports the round only when settings.LC is on and the winner is side 1's player,
			// using the same JB - 1 indexing as OnRoundEnded.
			if (settings.LC && player == players[1].FD)
			{
				TJD state = game.OG;
				int round = state.JB - 1;
				int first = state.FB.DB.HB[round];
				int second = state.GB.DB.HB[round];
				KAC.IAC.SC(settings.AC, first, second);
			}
		}
		protected void OnWaiting(PFD player)
			=> players.EB(new XID());
		protected void OnMovePlaced(PFD player)
		{
			actionFactory.HB();
			players.EB(new YID());
			cameraRig.BP();
		}
		protected void OnPlayerWon(PFD player)
		{
			hud.MB();
			players.EB(new ZID());

			const float delay1 = 2f;
			// A win queues CJD after 2 seconds, while OnVictory and OnDefeat wait 3 seconds.
			Dispatch(new CJD(), delay1);

			ES.MB.OC().WB();
		}
		protected void OnPlayerScored(PFD player)
		{
			stats.RD.WB();

			if (player == players[1].FD)
			{
				hud.NB();
			}
			else
			{
				hud.OB();
			}

			ES.MB.UB().WB();
		}
		protected void OnPlayerCue(PFD player)
		{
			if (player == players[1].FD)
			{
				ES.MB.ZC().WB();
				return;
			}
			ES.MB.XC().WB();
		}
		protected void OnGameQuit()
		{
			board.KM();
			hud.GB();
			stats.RD.UB();
			CleanUp();
			SaveRound();
		}
		protected void OnPaused() {}
		protected void OnResumed() {}
		protected void OnIdle() {}
		protected void OnScoreShown()
			=> scoreBoard.MB();
		protected void OnScoreHidden()
			=> scoreBoard.NB();
		protected void OnSecondCue()
			=> ES.MB.KD().WB();
		protected void OnFirstCue()
			=> ES.MB.JD().WB();
		protected void OnRoundFinished()
		{
			actionFactory.IB();
			players.EB(new BJD());

			roundTracker.JB();

			if (settings.LC)
			{
				KAC.IAC.AD(game.OG.FB.EB, game.OG.GB.EB);
				KAC.IAC.BD();
			}
		}
		/// <summary>
		/// A draw waits 2 seconds and then runs ResetAfterDraw; OnShortDelay waits 1 second before
		/// dispatching CJD.
		/// </summary>
		protected void OnDrawDelayed()
			=> scheduler.EB(2f, ResetAfterDraw);
		protected void OnShortDelay()
			=> scheduler.EB(1f, ContinueGame);
		protected void OnBoardReset()
		{
			LHB.IHB.CHB.FB();
			actionFactory.JB();
			board.DQ();
			board.KM();
			players.EB(new BJD());
			hud.PB();
			Dispatch(new CJD());
		}
		protected void OnTurnTimedOut(PFD player)
		{
			cameraRig.CP();
			// The sides get LID, the player whose turn ran out, and HID, and hud.JB follows 1.3
			// seconds later through the scheduler.
			players.EB(new LID(), currentPlayer, new HID());

			scheduler.EB(1.3f, hud.JB);
			roundTracker.KB();
		}
		protected void OnVictory()
		{
			LHB.IHB.CHB.HB();
			stats.RD.AC();
			hud.RB();

			const float delay2 = 3f;
			Dispatch(new CJD(), delay2);

			ES.MB.UB().WB();
		}
		protected void OnHudPulse()
			=> hud.UB();
		protected void OnHudSlide()
			=> hud.VB(250f);
		protected void OnDefeat()
		{
			LHB.IHB.CHB.IB();
			stats.RD.BC();
			hud.SB();

			const float delay2 = 3f;
			Dispatch(new CJD(), delay2);
		}
		protected void OnBoardCleared()
		{
			board.DQ();
			boardView.LB();
			controllerGroup.EB(0.3f);
			// board.DQ and the view update run at once, and board.KM follows through ClearBoard
			// 0.8 seconds later.
			scheduler.EB(0.8f, ClearBoard);
		}
		protected void OnStateSaved()
		{
			YCD state = new YCD(game.OG);
			storage.LV(state);
			scoreBoard.QB(state);
		}
		
		#region Heap

		private static void EmptySaved() {}
		private static void EmptyCleanedUp() {}
		private static void EmptyClosed() {}
		private static void EmptyGameStarting(TJD state) {}
		private static void EmptyTurnAwaited(TJD state) {}
		private static void EmptyMenuRequested() {}
		private static void EmptyResultShown(IZ result) {}
		private static void EmptyGameOver(IZ result) {}
		private static void EmptyLobbyReset() {}

		/// <summary>
		/// These are passed to the action factory as delegates, so it reads the game's live current
		/// and other player at each call instead of values fixed at construction.
		/// </summary>
		private PFD GetCurrentPlayer() => game.PG;
		private PFD GetOtherPlayer() => game.MG;
		/// <summary>
		/// Runs after UC's 1.5-second timer: it resets the board, calls scheduler.CB and
		/// players.HB, then dispatches JAD at once.
		/// </summary>
		private void RestartBoard()
		{
			board.FQ();
			scheduler.CB();
			players.HB();
			Dispatch(new JAD());
		}
		/// <summary>
		/// The menu's two callbacks: restart reruns TC and then raises cleanedUp, while lobby
		/// reruns UC and then raises lobbyReset.
		/// </summary>
		private void OnMenuRestart()
		{
			TC();
			cleanedUp();
		}
		private void OnMenuLobby()
		{
			UC();
			lobbyReset();
		}
		private void RequestMenu() => menuRequested();
		/// <summary>
		/// CleanUp runs before resultFlow.FB, as the last step of the MC chain started in
		/// OnResultsShown.
		/// </summary>
		private void ShowResultsAndClean()
		{
			CleanUp();
			resultFlow.FB();
		}
		/// <summary>
		/// Calls stats.SD and moveWatcher.GB before CJD is dispatched after a draw.
		/// </summary>
		private void ResetAfterDraw()
		{
			stats.SD();
			moveWatcher.GB();
			Dispatch(new CJD());
		}
		private void ContinueGame()
			=> Dispatch(new CJD());
		private void ClearBoard()
			=> board.KM();

		#endregion
	}
}
