/*
 * Runs one board session. The constructor builds the game, engine, state machine, assets and
 * overlay, and XD or YD then builds a session, view, camera position, highlights and markers from
 * a HHC layout. Button presses, engine completion and session callbacks each push a new state
 * object into the XGC state machine. The machine's TB, UB, VB, WB and XB events come back here to
 * quit, restart, continue or send an engine command. The quit, continue, restart and overlay paths
 * all end in FadeOut, whose fader callback resets the game and the state machine.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using CatlikeCoding.TextBox;
	using Dalvitro.Unity.DTO;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using Lanrimex.Core.Unity.Runtime;
	using Lanrimex.Unity.Core.Runtime;

	public sealed class KEC : FEC
	{
		private readonly IJD _game;
		private readonly IList<NCC> _markers;
		private readonly IList<PGC> _highlights;
		private readonly SM _secondaryAsset;
		private readonly SM _primaryAsset;
		private readonly Action<Int32> _onFirstSelection;
		private readonly Action _onQuit;
		private readonly Action _onRestart;
		private readonly Action<Int32> _onSecondSelection;
		private readonly Action _onContinue;
		private readonly XR _music;
		private readonly Int32 _seed;
		private readonly JCC _viewFactory;
		private readonly FCC _overlay;
		private readonly CH _fader;
		private readonly ZGC _gameWatcher;
		private readonly AHC _tracker;
		private CDC _session;
		private LHD _engine;
		private XGC _stateMachine;
		private HDC _view;

		/// <summary>
		/// Fields are assigned in an order CreateEngine relies on: it reads _seed and passes _game
		/// to the engine, so both must be set before it runs.
		/// </summary>
		public KEC(Int32 seed, JCC viewFactory, IJD.GJD gameMode, Action onQuit, Action onContinue, Action onRestart, Action<Int32> onFirstSelection, Action<Int32> onSecondSelection)
		{
			_seed = seed;
			_viewFactory = viewFactory;
			_onQuit = onQuit;
			_onContinue = onContinue;
			_onRestart = onRestart;
			_onFirstSelection = onFirstSelection;
			_onSecondSelection = onSecondSelection;
			_fader = new CH();
			_game = new IJD(gameMode, null, null, null, false, null, false);
			_gameWatcher = new ZGC(_game);
			_primaryAsset = new TM(XQ.BP.NB, XQ.WQ.QP.QF, null).RB();
			_secondaryAsset = new TM(XQ.BP.AB, XQ.WQ.QP.RF, null).RB();
			CreateEngine();
			CreateStateMachine();
			_music = ES.MB.AE(false);
			_markers = new List<NCC>();
			_highlights = new List<PGC>();
			// Closing the overlay runs OnOverlayClosed, which fades out and then calls the
			// continue callback.
			_overlay = new FCC(new Action(OnOverlayClosed));
			_tracker = new AHC();
		}

		/// <summary>
		/// The previous session, each highlight and marker, and the view go to UJ.AB, and both
		/// lists are emptied so that Load appends only the new layout's entries. Markers are then
		/// built with restored set to false.
		/// </summary>
		public void XD(HHC layout)
		{
			UJ.AB(_session);
			BK.AB<PGC>(_highlights, highlight => UJ.AB(highlight));
			_highlights.Clear();
			BK.AB<NCC>(_markers, marker => UJ.AB(marker));
			_markers.Clear();
			UJ.AB(_view);
			_overlay.FB = layout.AD;
			this.Load(layout, false);
			_view.EB();
			_tracker.NB(_session, layout.JD);
		}

		/// <summary>
		/// Skips the clearing that XD does and builds markers with restored set to true, so any
		/// markers or highlights already held stay in the lists.
		/// </summary>
		public void YD(HHC layout)
		{
			this.Load(layout, true);
		}

		protected override void BD()
		{
			RegisterButtonHandlers();
			_stateMachine.YB();
			_view.EB();
		}

		protected override void CD()
		{
			PM.AB<SM>(_primaryAsset);
			PM.AB<SM>(_secondaryAsset);
			BK.AB<NCC>(_markers, marker => UJ.AB(marker));
			BK.AB<PGC>(_highlights, highlight => UJ.AB(highlight));
			UJ.AB(_overlay);
			UJ.AB(_gameWatcher);
			UJ.AB(_session);
			UJ.AB(_tracker);
			UJ.AB(_music);
			UJ.AB(_fader);
			UJ.AB(_game);
			UJ.AB(_engine);
		}

		/// <summary>
		/// Pushes a WCC state, then makes one call on each owned object and on every marker and
		/// highlight. FD pushes XCC and leaves out the session, markers and highlights.
		/// </summary>
		protected override void DD()
		{
			_stateMachine.AC(new WCC());
			_game.BQ();
			_fader.BB();
			_engine.LD();
			_view.HB();
			_overlay.GB();
			_session.KB();
			BK.AB<NCC>(_markers, marker => marker.LB());
			BK.AB<PGC>(_highlights, highlight => highlight.EB());
			_tracker.LB();
		}

		/// <summary>
		/// Waits 0.4 seconds, then queues JB at 1 + i and KB at 1.5 + i for marker i, so marker 0
		/// gets 1 and 1.5 and marker 2 gets 3 and 3.5. onComplete is invoked as soon as the loop
		/// has queued these.
		/// </summary>
		protected override IEnumerator ED(Action onComplete)
		{
			yield return new WaitForSeconds(0.4f);

			_view.IB();

			for (int index = 0; index < _markers.Count; index++)
			{
				// The per-iteration copy binds each lambda to its own index. Capturing the loop
				// variable instead would leave every callback holding the final value, which
				// equals _markers.Count and is past the end of the list.
				int current = index;

				NJ.AB(1f + current).BB(new Action(() => _markers[current].JB()));
				NJ.AB(1.5f + current).BB(new Action(() => _markers[current].KB()));
			}

			onComplete();
		}

		protected override void FD()
		{
			_stateMachine.AC(new XCC());
			_game.FQ();
			_fader.CB();
			_engine.ND();
			_view.JB();
			_overlay.HB();
			_tracker.MB();
		}

		protected override void GD()
		{
			_engine.OD();
			_session.LB();
			BK.AB<NCC>(_markers, marker => marker.MB());
			BK.AB<PGC>(_highlights, highlight => highlight.FB());
		}

		private void CreateEngine()
		{
			VFD player = new VFD("Player1", 0)
			{
				TB = new TCD(UCD.AB, 1)
			};

			AEC opponent = new AEC();
			_engine = new LHD(player, opponent, new LFB(), _seed, JPB.VB.XB, XJC.AC(), true);

			// PD receives _game, and HD is subscribed before the opponent's GE and TE run.
			_engine.PD(_game);
			_engine.HD += OnEngineFinished;
			_engine.SF.SB = true;
			opponent.GE();
			opponent.TE();
		}

		private void OpenOverlay()
		{
			_overlay.IB();
		}

		private void OnOverlayButtonPressed(FJD button)
		{
			this.OpenOverlay();
		}

		private void OnSessionCallback()
		{
			_stateMachine.AC(new PCC());
		}

		private void OnOtherButtonPressed(FJD button, KHD args)
		{
			this.OnOtherButton();
		}

		/// <summary>
		/// Both this and OnPrimaryButton call _game.AQ before pushing a state. Only the state type
		/// differs: SCC here and TCC for the primary button.
		/// </summary>
		private void OnSecondaryButton()
		{
			_game.AQ();
			_stateMachine.AC(new SCC());
		}

		private void OnEngineFinished(FJD source)
		{
			OnEngineEvent();
		}

		private void OnMarkerSelected(NCC marker)
		{
			_view.GB(marker);
		}

		private void FadeBeforeRestart(Action onComplete)
		{
			FadeOut(0.5f, onComplete);
		}

		private void OnPrimaryButton()
		{
			_game.AQ();
			_stateMachine.AC(new TCC());
		}

		private void OnOtherButton()
		{
			_stateMachine.AC(new RCC());
		}

		/// <summary>
		/// Engine completion calls _game.YP before pushing YCC.
		/// </summary>
		private void OnEngineEvent()
		{
			_game.YP();
			_stateMachine.AC(new YCC());
		}

		private void OnOverlayClosed()
		{
			FadeOut();
			_onContinue();
		}

		/// <summary>
		/// The first two handlers are registered with true and the five other buttons with false.
		/// All five share one FDD instance, built on the first pass through the loop.
		/// </summary>
		private void RegisterButtonHandlers()
		{
			LLD.KLD.JLD.LB.IM<JDD>().WJ(new FDD(OnPrimaryButtonPressed), true);
			LLD.KLD.JLD.FB.IM<KDD>().WJ(new FDD(OnSecondaryButtonPressed), true);
			LLD.KLD.JLD.NB.IM<NDD>().WJ(new Action<FJD>(OnOverlayButtonPressed));
			QD[] otherButtons = new QD[]
			{
				LLD.KLD.JLD.HB,
				LLD.KLD.JLD.SB,
				LLD.KLD.JLD.TB,
				LLD.KLD.JLD.UB,
				LLD.KLD.JLD.VB
			};

			FDD otherHandler = null;

			foreach (QD button in otherButtons)
			{
				IDD handler = button.IM<IDD>();

				if (otherHandler == null)
				{
					otherHandler = new FDD(OnOtherButtonPressed);
				}

				handler.WJ(otherHandler, false);
			}
		}

		private void OnQuitState()
		{
			FadeOut();
			ES.MB.HD().WB(0f);
			_onQuit();
		}

		private void OnRestartState()
		{
			_session.JB();
			_music.WB(0f);
			_view.FB();
			// FadeBeforeRestart fades with a 0.5 second delay, and _onRestart is passed to GB in
			// the same MC.EB chain.
			MC.EB(new Action<Action>(FadeBeforeRestart)).GB(_onRestart).FB(null);
		}

		private void OnContinueState()
		{
			FadeOut();
			_onContinue();
		}

		private void OnFirstEngineCommand()
		{
			_engine.JD(new BEC());
		}

		private void OnSecondEngineCommand()
		{
			_engine.JD(new LID());
		}

		/// <summary>
		/// The overlay's JB and the engine's BJD command happen at once. The game reset, the state
		/// machine's YB and onComplete wait for the fader callback after the delay. onComplete
		/// defaults to null and is handed to HG.BB unchanged.
		/// </summary>
		private void FadeOut(Single delay = 0f, Action onComplete = null)
		{
			_overlay.JB();
			_engine.JD(new BJD());
			_fader.EB(delay, new Action(() =>
			{
				_game.DQ();
				_game.KM(0f);
				_stateMachine.YB();
				HG.BB(onComplete);
			}));
		}

		private void Load(HHC layout, Boolean restored)
		{
			_session = new CDC(_primaryAsset, _secondaryAsset, layout.FD, new Action(OnSessionCallback));
			_view = _viewFactory.AB(layout.CD, _session.IB, _onFirstSelection, _onSecondSelection);
			// The engine reads layout.BD through a closure each time it calls TF, while _game.EM
			// takes the value only once, at load.
			_engine.TF = new Func<Single>(() => layout.BD);
			_game.EM = layout.BD;
			KK.AB(LLD.HLD.EB, layout.DD.BB);
			QD camera = LLD.HLD.HB;
			Vector3? position = layout.ID;
			Vector3 target;

			// When layout.ID has no value, LK.IB derives the camera position from the session's IB
			// position with a lambda that subtracts 1.65, so a value of 2.0 becomes 0.35.
			if (position.HasValue)
			{
				target = position.Value;
			}
			else
			{
				target = LK.IB(_session.IB.VL, new Func<Single, Single>(value => value - 1.65f));
			}
			camera.VL = target;
			_engine.TF = new Func<Single>(() => layout.BD);

			foreach (HHC.FHC highlight in layout.HD)
			{
				_highlights.Add(new PGC(highlight));
			}

			foreach (HHC.DHC marker in layout.ED)
			{
				_markers.Add(new NCC(marker, new Action<NCC>(OnMarkerSelected), restored));
			}
		}

		/// <summary>
		/// Every handler is subscribed before SB is called, so any of these events raised from SB
		/// already reaches its handler.
		/// </summary>
		private void CreateStateMachine()
		{
			_stateMachine = new XGC();
			_stateMachine.TB += OnQuitState;
			_stateMachine.UB += OnRestartState;
			_stateMachine.VB += OnContinueState;
			_stateMachine.WB += OnFirstEngineCommand;
			_stateMachine.XB += OnSecondEngineCommand;
			_stateMachine.SB();
		}

		private void OnPrimaryButtonPressed(FJD button, KHD args)
		{
			OnPrimaryButton();
		}

		private void OnSecondaryButtonPressed(FJD button, KHD args)
		{
			OnSecondaryButton();
		}
	}
}
