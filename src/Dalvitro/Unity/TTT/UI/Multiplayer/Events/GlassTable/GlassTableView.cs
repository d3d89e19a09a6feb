/*
 * Drives the glass-table multiplayer event screen. Most calls are forwarded to a shared EventView
 * built around a GlassTableVM. This class adds the table widget, the strength monitor, voice chat,
 * the extra-time and times-up titles, the timing of the results screen, and the arena's physics
 * colliders. Prepare must run before DisplayHUD, DisplayForfeit and DisplayMatchResults, which use
 * strengthMonitor and voiceChat without null checks. LoadEnvironment creates Table, which
 * DisplayExtraTime and TimesUp use, and wires the colliders so that ball contacts raise the four
 * ball events. Input is enabled when the countdown starts and disabled on times-up, results,
 * aborts and the switch to the main menu.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI;
using Dalvitro.Unity.TTT.Multiplayer.Events.GlassTable.UI.Widgets;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Match;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Scenes.Match;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI.Multiplayer.Events.Common;
using Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults;
using Dalvitro.Unity.TTT.UI.Widget.StrengthMonitor;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Object = UnityEngine.Object;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Match = Dalvitro.Unity.TTT.Instances.Match;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Events.GlassTable {
	public class GlassTableView : YObject, IGlassTableView {
		/// <summary>
		/// There is no backing field: subscribers attach straight to the wrapped EventView, so its
		/// raises reach them directly.
		/// </summary>
		public event Action<int> CountdownChanged {
			add    => view.CountdownChanged += value;
			remove => view.CountdownChanged -= value;
		}

		private readonly IGlassTablePresenter                p;
		private readonly IMultiplayerScreenFactory           screenFactory;
		private readonly Translations.IMultiplayerTranslations        translations;
		private readonly EventView                           view;
		private          StrengthMonitor                     strengthMonitor;
		private          IVoiceChat                          voiceChat;
		
		/// <summary>
		/// Each backing delegate starts as an empty lambda, so collider callbacks can invoke it
		/// without a null check even when nobody has subscribed.
		/// </summary>
		private Action onP1BallHitGlass      = () => { };
		private Action onP1BallHitNearSide   = () => { };
		private Action onP1BallOutOfBounds   = () => { };
		private Action onP2BallHitGlass      = () => { };

		public event Action OnP1BallHitGlass {
			add    => onP1BallHitGlass += value;
			remove => onP1BallHitGlass -= value;
		}
		public event Action OnP1BallHitNearSide {
			add    => onP1BallHitNearSide += value;
			remove => onP1BallHitNearSide -= value;
		}
		public event Action OnP1BallOutOfBounds {
			add    => onP1BallOutOfBounds += value;
			remove => onP1BallOutOfBounds -= value;
		}
		public event Action OnP2BallHitGlass {
			add    => onP2BallHitGlass += value;
			remove => onP2BallHitGlass -= value;
		}
		
		/// <summary>
		/// Assigned in LoadEnvironment and null before that, so DisplayExtraTime and TimesUp need
		/// the environment loaded first.
		/// </summary>
		public IGlassTableTable Table { get; private set; }

		public GlassTableView(IGlassTablePresenter p, IMultiplayerScreenFactory screenFactory, Translations.IMultiplayerTranslations translations) {
			this.p             = p;
			this.screenFactory       = screenFactory;
			this.translations        = translations;

			// The VM is handed only to EventView; this class keeps no reference to it.
			var vm = new GlassTableVM();
			view = new EventView(this, p, vm, translations);
		}

		public void DisableInput() {
			Context.Input.Disable();
		}

		public void DisplayExtraTime(int duration, Action oc) {
			float          W = (float)(SX)90f;

			var title = Label.Create(
				name:           "ExtraTime",
				text:         translations.GlassTable.ExtraTime.Text,
				style:        Styles.TitleSilver,
				fontSize:    W,
				strokeSize: (float)(SX)3f,
				zindex:       3f + Label.AddZIndexDebugValue(0.1f),
				textAnchor:       TextAnchor2.TopCenter
			);
			// The title starts one and a half screen widths to the right, off screen, and slides
			// to the horizontal centre over 0.4 s.
			title.X = YScreen.width * 1.5f;
			title.Y = (float)(PY)120f;
			Sfx.Effects.InfoIn().Play(0.3f);
			title.MoveTo(0.3f, iTween.EaseType.easeOutQuad, x: YScreen.width / 2f, time:  0.4f, onComplete: () => {
				// Both waits start when the slide-in completes. The time is added to the table 0.4
				// s later and the slide-out starts at 1.6 s. oc runs only after the title has
				// left, and then the label is disposed.
				Wait.For(0.4f).Then(() => Table.AddTime(0, duration));
				Wait.For(1.6f).Then(() => {
					title.MoveTo(x: YScreen.width * -0.5f, time: 0.4f, onComplete:  () => {
						oc();
						title.Dispose();
					});
				});
			});
		}

		public IMultiplayerMatchResults DisplayForfeit(ISession session, string forfeitersName, IMultiPlayer player1, IMultiPlayer player2, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu) {
			// Unlike DisplayLostConnection, there are no null checks here, so Prepare must have
			// run. A null forfeiter name is passed on as an empty string.
			view.HideForfeitButton();
			strengthMonitor.Hide();
			voiceChat.FadeOut(0.3f);
			
			return view.DisplayForfeit(session, forfeitersName ?? "", player1, player2, onContinueToNextMatch,  onQuit, onContinueToMainMenu);
		}

		public void DisplayForfeitConfirmation(Action onClose) {
			view.DisplayForfeitConfirmation(p.P1Forfeited, onClose);
		}

		public void DisplayHUD() {
			view.ShowForfeitButton();
			strengthMonitor.Display();
			voiceChat.FadeIn(0.5f);
		}

		public void DisplayLostConnection(Action oc) {
			// The null-conditional calls below keep this from throwing when the connection drops
			// before Prepare has created the HUD widgets.
			TTT.Widgets.Screen2.EnsureFadedIn();

			HideForfeitButton();
			strengthMonitor?.Hide();
			voiceChat?.FadeOut(0.3f);

			view.DisplayLostConnection(p.Session.ConnectionType, oc);
		}

		public IMultiplayerMatchResults DisplayMatchAborted(IMultiPlayer player1, IMultiPlayer player2, Action onQuit) {
			// All three result callbacks are onQuit, so whichever option the player picks on the
			// aborted-match screen, the match quits.
			DisableInput();
			
			var results = screenFactory.CreateMatchResults(p.Session, player1, player2, MatchAbortedResult.Create(translations.MatchResults), onQuit, onQuit, onQuit);
			
			results.PrepareAndDisplay();
			results.DisposeWith(this);

			return results;
		}

		public IMultiplayerMatchResults DisplayMatchResultsForLoser(ISession session, IMultiPlayer player1, IMultiPlayer player2, uint p1Score, uint p2Score, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu) {
			// The loser and winner screens use the same animator type and differ only in splash
			// text; the winner text is filled with player1's name.
			var animator = new GlassTableEventWonAnimator(translations.MultiplayerMatchResultsSplash.Lose.Text);

			return DisplayMatchResults(session, player1, player2, p1Score, p2Score, onContinueToNextMatch,  onQuit, onContinueToMainMenu, animator);
		}

		public IMultiplayerMatchResults DisplayMatchResultsForWinner(ISession session, IMultiPlayer player1, IMultiPlayer player2, uint p1Score, uint p2Score, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu) {
			var animator = new GlassTableEventWonAnimator(translations.MultiplayerMatchResultsSplash.Won.Text.Fill(player1.Name));

			return DisplayMatchResults(session, player1, player2, p1Score, p2Score, onContinueToNextMatch,  onQuit, onContinueToMainMenu, animator);
		}
#region IEventView implementation

		public IEventSelectGuest DisplayMultiplayerMenuGuest(IGuestSession session) {
			var v = screenFactory.CreateEventSelectGuest(session);
			v.PrepareAndDisplay();

			return v;
		}

		public IEventSelectHost DisplayMultiplayerMenuHost(IHostSession session) {
			// StartWithMiniGames is given player 2's name before PrepareAndDisplay shows the
			// screen.
			var v = screenFactory.CreateEventSelectHost(session, true);
			v.StartWithMiniGames(session.Player2.Name);
			v.PrepareAndDisplay();

			return v;
		}

		public void EnableInput() {
			Context.Input.Enable();
		}

		public void FlyDownToTable(IMatchup matchup, Action oc) {
			view.FlyDownToTable(matchup, oc);
		}

		public void GoToStaringPosition(Action oc) {
			view.GoToStaringPosition(oc);
		}

		public void HideForfeitButton() {
			view.HideForfeitButton();
		}

		public void LoadEnvironment(ArenaData arena, bool isRotated, Action oc) {
			// Order: the table is created and tied to this view, then the shared environment is
			// loaded, then glass-table assets are enabled, then the colliders are rewired. The
			// DGOne cast throws if the arena is any other type.
			Table = TTT.Multiplayer.Events.GlassTable.UI.Widgets.Table.Create(arena).DisposeWith(this);

			view.LoadEnvironment(arena, isRotated, oc);

			((DGOne)Environment.Arena).EnableGlassTableAssets();
			LoadColliders(arena);
		}

		public PipelineToken MatchUp(IMatchup matchup, Action oc) {
			return view.MatchUp(matchup, oc);
		}

		public void Prepare() {
			view.Prepare();

			// Network strength is read through the lambda, so each query reflects the session's
			// current network. The two positions share an x of 90 scaled units inside the usable
			// right edge and differ only in y.
			strengthMonitor = new StrengthMonitor(this, null, () => p.Session.Network.NetworkStrength, new Point(YScreen.Usable.Right - (float)(SX)90f, -(float)(SY)70f), new Point(YScreen.Usable.Right - (float)(SX)90f, (float)(SY)61f), 0f);
			voiceChat = Dalvitro.Unity.Services.SL.Get<IScreenFactory>().TempWidgets.CreateVoiceChat(null, p.Session.VoiceChatService);
			voiceChat.Position = (Vector3) new Point(YScreen.width - (float)(SX)214f, (float)(SY)10f);
			// Voice chat starts fully transparent; DisplayHUD fades it in over 0.5 s.
			voiceChat.SetAlpha(0f, visitChildren: true);
		}

		public void ReflectScoreMood(uint p1, uint p2, float normalisedTimedRemaining) {
			// The mood is the sign of the lead times the remaining fraction, for example p1=3,
			// p2=1, 0.25 left gives 0.25; reversed scores give -0.25; a tie gives 0. Comparing
			// instead of subtracting avoids uint wraparound.
			int moodChange = 0;
			if(p1 > p2) moodChange = 1;
			else if(p1 < p2) moodChange = -1;

			Vignette.ReflectUnitRange(moodChange * normalisedTimedRemaining);
		}

		public void ResetScoreMood() {
			Vignette.Reset();
		}

		public void StartCountdown(Action oc) {
			// Input is enabled before the countdown begins so the player can act as soon as it
			// ends.
			EnableInput();
			view.StartCountdown(oc);
		}

		public void StopCountdown() {
			view.StopCountdown();
		}

		public void SwitchToMainMenu(Action oc) {
			DisableInput();
			// Input is disabled before the level switch so no stray input reaches the match while
			// it unloads.
			SwitchLevel.To(Levels.MainMenu, oc);
		}

		public void TimesUp(Action oc) {
			DisableInput();

			Sfx.Effects.TimesUpClaxon().Play();
			// The table clock is forced to zero so it reads exactly zero regardless of the last
			// tick.
			Table.UpdateTime(0);

			view.HideForfeitButton();
			float          W = (float)(SX)90f;

			var title = Label.Create(
				name:           "TimesUp",
				text:         translations.GlassTable.TimesUp.Text,
				style:        Styles.TitleSilver,
				fontSize:    W,
				strokeSize: (float)(SX)3f,
				zindex:       3f + Label.AddZIndexDebugValue(0.1f),
				alpha:        0f,
				textAnchor:       TextAnchor2.TopCenter
			);
			title.X = YScreen.width / 2f;
			title.Y = (float)(PY)120f;

			title.FadeTo(1, easeType: iTween.EaseType.linear, includeChildren: true, time: 0.3f);
			// oc is scheduled separately from the title animation, so the caller continues after
			// 1.3 s while the label may still be on screen; the slide-off disposes the label when
			// it completes.
			Wait.For(1.3f).Then(oc);
			title.MoveTo(1.8f, iTween.EaseType.easeOutQuad, x: YScreen.width * -0.5f, time: 0.4f, onComplete: title.Dispose);
		}
#endregion
		private IMultiplayerMatchResults DisplayMatchResults(ISession session, IMultiPlayer player1, IMultiPlayer player2, uint p1Score, uint p2Score, Action onContinueToNextMatch, Action onQuit, Action onContinueToMainMenu, GlassTableEventWonAnimator animator) {
			// The HUD is torn down and input disabled before the splash sequence, so no HUD
			// elements or input remain during the results.
			strengthMonitor.Hide();
			voiceChat.FadeOut(0.3f);
			
			DisableInput();

			var results = screenFactory.CreateMatchResults(session, player1, player2, GlassTableResult.Create(p1Score, p2Score), onContinueToNextMatch, onQuit, onContinueToMainMenu);

			animator.Prepare();
			// Sequence: after 0.1 s the splash appears and the results are prepared but not shown.
			// After 0.1 s more the splash animates out. After 1.2 s the view goes modal and the
			// results display, then the animator is disposed. The results object is returned at
			// once, before it is displayed.
			Start.Wait(0.1f)
				.Then(animator.Display)
				.Then(() => { results.Prepare(); })
				.Wait(0.1f)
				.Call(animator.AnimateOut)
				.Wait(1.2f)
				.Then(() => {
					view.GoModal(0.9f, 0f);
					results.Display();
				})
				.Then(animator.Dispose)
				.Run();

			return results;
		}

		protected override void OnDispose() {
			voiceChat.DisposeIfNotNull();
		}

		private void LoadColliders(ArenaData arena) {
			// Loads the arena collider set, removes the scorer and the net divide, and strips the
			// net's Rigidbody. It adds one glass panel per player and hooks collision detectors to
			// the event delegates.
			var instance       = Environment.LoadColliders(arena, "Colliders");

			instance.FindChild("Scorer").Destroy();

			instance.FindChild("Table/NetDivide").Destroy();
			// GetComponent yields null when the net has no Rigidbody, hence the check.
			var netDivideBody = instance.FindChild("Table/Net").GameObject.GetComponent<Rigidbody>();
			if(netDivideBody != null) Object.Destroy(netDivideBody);

			var farSide = instance.FindChild("Table/FarSide");

			// P1Glass is a copy of the far side under the same parent, rotated 270 degrees about
			// X, placed at z 2.638 on P1's collider layer, with its box collider resized.
			var p1Colliders = new StandardInstance(Object.Instantiate(farSide.GameObject)) {
										Name = "P1Glass",
										GameObject = {
											transform = {
												parent = farSide.GameObject.transform.parent
											}
										}
									};
			p1Colliders.SetRotationX(270);
			p1Colliders.Position = new Vector3(0, 1.833f, 2.638f);
			p1Colliders.Layer = Layers.P1Colliders;
			var bc1 = p1Colliders.GameObject.GetComponent<BoxCollider>();
			bc1.size = new Vector3(5.57f, 1.0f, 4.5f);
			bc1.center = new Vector3(0, 2.02f, 2.25f);

			// P2Glass is cloned from the already adjusted P1Glass, so it inherits that box size.
			// It is mirrored to z -2.638 and turned 180 degrees about Y on P2's layer.
			var p2Colliders = new StandardInstance(Object.Instantiate(p1Colliders.GameObject)) { Name = "P2Glass", GameObject = { transform = { parent = farSide.GameObject.transform.parent } }, LocalZ =  -2.638f };
			p2Colliders.SetLocalRotationY(180);
			p2Colliders.Layer = Layers.P2Colliders;

			// Each detector reacts only to its own ball layer. The lambdas read the field at
			// collision time, so handlers subscribed after loading are still called.
			p1Colliders.AddComponent<GlassTableGlassCollisionDetector>().Configure(Layers.P1Ball, () => onP1BallHitGlass());
			p2Colliders.AddComponent<GlassTableGlassCollisionDetector>().Configure(Layers.P2Ball, () => onP2BallHitGlass());

			// The near side and every boundary raise only P1 events; no P2 counterparts are wired.
			Instances.Match.Colliders.NearSide.AddComponent<NearSideCollisionDetector>().Configure((ball, collidedWith) => onP1BallHitNearSide(),  true);

			Dalvitro.Unity.Widgets.IInstance[] collisionBoxes = {
				Instances.Match.Colliders.Ground,
				Instances.Match.Colliders.BoundsN,
				Instances.Match.Colliders.BoundsS,
				Instances.Match.Colliders.BoundsE,
				Instances.Match.Colliders.BoundsW
			};
			// Ground is in this list, so a ball landing on the ground counts as out of bounds.
			foreach( var boundary in collisionBoxes ) {
				boundary.AddComponent<OutOfBoundsCollisionDetector>().Configure((ball, collidedWith) => onP1BallOutOfBounds(), false);
			}
		}
	}
}
