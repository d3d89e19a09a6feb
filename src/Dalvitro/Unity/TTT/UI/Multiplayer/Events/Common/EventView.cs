/*
 * Drives the shared visuals of a multiplayer event: arena loading and start placement, the
 * match-up intro, the move down to the table, the countdown, forfeit button and confirmation, lost
 * connection, and forfeit results. Prepare must run first, because it fills Camera, WatchMe, the
 * countdown and the forfeit button that the other methods use. Timed sequences are built with the
 * Start/Then/Wait chain. Created screens, the fade token and the crowd have their disposal tied to
 * this object through DisposeWith.
 */
using System;
using JetBrains.Annotations;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Events.Widgets;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults.EventSpecificResults;
using Dalvitro.Unity.TTT.UI.Translations;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Events.Common
{
    [PublicAPI]
    public class EventView : YObject
    {
        private readonly IEventPresenter p;
        private readonly IMultiplayerScreenFactory screenFactory;
        private readonly IMultiplayerTranslations translations;
        private readonly EventVM vm;
        private EventCountdown countdown;
        private Fade.IModalToken fadeToken;

        public EventView(IDisposer disposer, IEventPresenter p, EventVM vm, IMultiplayerTranslations translations) : base(disposer)
        {
            this.p = p;
            this.vm = vm;
            this.translations = translations;
            this.screenFactory = SL.Get<Interfaces.Ui.IScreenFactory>().Multiplayer;
        }

        /// <summary>
        /// Handlers are attached directly to the countdown, so subscribing needs Prepare to have
        /// created it first.
        /// </summary>
        public event Action<int> CountdownChanged
        {
            add => this.countdown.Changed += value;
            remove => this.countdown.Changed -= value;
        }

        public Arena Arena { get; private set; }
        public MainCamera Camera { get; private set; }
        public IForfeitButton ForfeitButton { get; private set; }
        public IForfeitConfirm ForfeitConfirm { get; private set; }

        public IInstance WatchMe { get; private set; }

        public IMultiplayerMatchResults DisplayForfeit(
            ISession session,
            string forfeitersName,
            IMultiPlayer player1,
            IMultiPlayer player2,
            Action onContinueToNextMatch,
            Action onQuit,
            Action onContinueToMainMenu)
        {
            var splash = this.screenFactory.CreateForfeitSplash(forfeitersName);
            // The splash always names the forfeiter. The result kind depends on player1's outcome:
            // Won gives ForfeitedResult, and any other outcome gives WonByDefaultResult.
            IEventSpecificResult eventSpecificResult =
                player1.Results.Outcome == MatchOutcomes.Won
                    ? ForfeitedResult.Create(translations.MatchResults)
                    : (IEventSpecificResult)WonByDefaultResult.Create(translations.MatchResults);
            return this.DisplayMatchResultWithSplash(session, player1, player2, eventSpecificResult,
                onContinueToNextMatch, onQuit, onContinueToMainMenu, splash);
        }

        public void DisplayForfeitConfirmation(Action onConfirm, Action onClose)
        {
            this.DisableInput();
            this.ForfeitConfirm =
                this.screenFactory.CreateForfeitConfirm(onConfirm, onClose, true)
                    .DisposeWith(this);
            this.ForfeitConfirm.ZOrder = 80f;
            this.ForfeitConfirm.PrepareAndDisplay();
        }

        public void DisplayLostConnection(ConnectionTypes connectionType, Action oc)
        {
            this.DisableInput();
            this.ClearScreen();
            // DisposeIfNotNull handles the case where no forfeit confirmation was ever opened.
            this.ForfeitConfirm.DisposeIfNotNull();
            var lc =
                this.screenFactory
                    .CreateLostConnection(true, connectionType, oc)
                    .DisposeWith(this);
            // Display waits on Prepare through the chain, and the backdrop goes modal in the same
            // step as Display.
            Start.With(lc.Prepare)
                .Then(() =>
                {
                    this.GoModal();
                    lc.Display();
                })
                .Run();
        }

        public void FlyDownToTable(IMatchup matchup, Action oc)
        {
            // The matchup disposes itself once its out animation ends. The watch and camera tweens
            // start together with the same ease and duration argument, and only the camera's
            // completion invokes oc.
            matchup.AnimateOut(matchup.Dispose);
            this.WatchMe.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, this.vm.WatchMeAtTablePosition, 3);
            this.Camera.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, this.vm.CameraAtTablePosition, 3, onComplete: oc);
            // Field of view is set at once rather than tweened, at the start of the move.
            this.Camera.FieldOfView = this.vm.FieldOfView;
        }

        /// <summary>
        /// Each call replaces fadeToken, but every earlier token still has its disposal tied to
        /// this view.
        /// </summary>
        public void GoModal(float alpha = 0.9f, float zOrder = 0)
        {
            this.fadeToken =
                Fade.GoModalWithGraphic(delay: 0, time: 0.4f, alpha: alpha, zOrder: zOrder)
                    .DisposeWith(this);
        }

        /// <summary>
        /// Unlike FlyDownToTable, this places the watch and camera at the table positions with no
        /// tween, after the fade-in step, and then calls oc.
        /// </summary>
        public void GoToStaringPosition(Action oc)
        {
            Vignette.Show();
            Start.With(() => { Screen2.FadeIn(); })
                .Then(c =>
                {
                    this.Broadcast(new MatchBroadcastEvents.HumanEntersArena());
                    this.WatchMe.Position = this.vm.WatchMeAtTablePosition;
                    this.Camera.Position = this.vm.CameraAtTablePosition;
                    this.Camera.FieldOfView = this.vm.FieldOfView;
                    oc();
                })
                .Run();
        }

        public void HideForfeitButton()
        {
            // Returns quietly when Prepare has not yet created the button.
            if (this.ForfeitButton == null)
            {
                return;
            }

            this.ForfeitButton.Hide();
        }

        public void LoadEnvironment(ArenaData arena, bool isRotated, Action oc)
        {
            // Rotation, when requested, is applied right after loading and before the camera and
            // watch are placed at the arena's start positions.
            this.Arena = Environment.LoadArena(arena);
            if (isRotated)
            {
                Environment.RotateEnvironment();
            }

            Vignette.Show();
            // The crowd is kept in no field, and its disposal is tied to this view.
            new MultiplayerCrowd(arena.Index).DisposeWith(this);
            this.Camera.Position = arena.CameraStartPosition;
            this.Camera.Rotation = arena.CameraStartRotation.ToQuaternion();
            this.WatchMe.Position = arena.WatchMeStartPosition;
            // oc is deferred by a 0.1 second wait rather than called directly.
            Wait.For(0.1f).Then(oc);
        }

        /// <summary>
        /// Runs prepare, then fade in, waits 0.3 s, displays, waits 4 s, then calls oc, so oc fires
        /// at least 4.3 s after the fade-in step. The running pipeline's token is returned to the
        /// caller.
        /// </summary>
        public PipelineToken MatchUp(IMatchup matchup, Action oc)
        {
            this.Broadcast(new MatchBroadcastEvents.HumanEntersArena());
            return Start.With(matchup.Prepare)
                .Then(() => { Screen2.FadeIn(); })
                .Wait(0.3f)
                .Then(matchup.Display)
                .Wait(4f)
                .Then(oc)
                .Run();
        }

        /// <summary>
        /// Fills the members the rest of the view depends on. The forfeit button is given the
        /// native back listener from the service locator and the presenter's P1RequestedForfeit as
        /// its callback.
        /// </summary>
        public void Prepare()
        {
            Vignette.LoadResources();
            this.Camera = Instances.Common.Camera;
            this.WatchMe = Instances.Common.WatchMe;
            this.countdown = new EventCountdown().DisposeWith(this);
            this.ForfeitButton = Dalvitro.Unity.TTT.Multiplayer.Events.Widgets.ForfeitButton
                .Create(null, Materials.OverlayScorerAtlas, SL.Get<INativeBackListener>(), this.p.P1RequestedForfeit)
                .DisposeWith(this);
        }

        public void ShowForfeitButton()
        {
            this.ForfeitButton.Display();
        }

        public void StartCountdown(Action oc)
        {
            // Stopping first means a restart discards any countdown already running before oc is
            // registered.
            this.countdown.Stop();
            this.countdown.Start(oc);
        }

        public void StopCountdown()
        {
            // This check allows the call before Prepare has created the countdown.
            if (this.countdown == null)
            {
                return;
            }

            this.countdown.Stop();
        }

        private void ClearScreen()
        {
            this.Broadcast(new ClearScreenEvent());
        }

        private void DisableInput()
        {
            Input.Disable();
        }

        private IMultiplayerMatchResults DisplayMatchResultWithSplash(
            ISession session,
            IMultiPlayer player1,
            IMultiPlayer player2,
            IEventSpecificResult eventSpecificResult,
            Action onContinueToNextMatch,
            Action onQuit,
            Action onContinueToMainMenu,
            IMatchResultsSplash splash)
        {
            // The results screen is created and returned at once, while the chain below sequences
            // it. Timeline: wait 0.1 s, clear and show the splash, wait 0.5 s, prepare results,
            // wait 0.5 s, animate the splash out, wait 0.1 s, go modal and show results, then
            // dispose the splash.
            var results =
                this.screenFactory.CreateMatchResults(session, player1, player2, eventSpecificResult,
                    onContinueToNextMatch, onQuit, onContinueToMainMenu);

            splash.Prepare();
            Start.Wait(0.1f)
                .Then(oc =>
                {
                    // This step takes oc, so the chain continues only when splash.Display calls it
                    // back.
                    this.ClearScreen();
                    splash.Display(oc);
                })
                .Wait(0.5f)
                .Then(results.Prepare)
                .Wait(0.5f)
                .Then(splash.AnimateOut)
                .Wait(0.1f)
                .Then(() =>
                {
                    this.GoModal();
                    results.Display();
                })
                .Then(splash.Dispose)
                .Run();

            return results;
        }

        /// <summary>
        /// Input is disabled before the level switch starts. ReturningToMainMenuEvent is broadcast
        /// from the callback given to SwitchLevel.To, not right away.
        /// </summary>
        private void SwitchToMainMenu()
        {
            this.DisableInput();
            SwitchLevel.To(Levels.MainMenu, () => { this.Broadcast(new ReturningToMainMenuEvent()); }, 1.1f);
        }
    }
}
