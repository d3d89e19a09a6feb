/*
 * Gives the match a single guest-side player controller, built by one of two factories. The CPU
 * factory wraps a CPU player in a GuestCpuPlayerController driven by a CpuStateChangeHandler on
 * the network. The human factory wraps a human player, with guest shot providers, in a
 * GuestHumanPlayerController and pairs it with a NullStateChangeHandler. Every member forwards to
 * the inner controller, and Pause, Reset and Resume also reset the state handler afterwards.
 */
using System;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight;
using Dalvitro.Unity.TTT.Multiplayer.Match.Proxies;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    /// <summary>
    /// This player controller is used when in guest match
    /// </summary>
    public class GuestPlayerController: IPlayerController
    {
        /// <summary>
        /// The controller that does the work. Each call and event below goes to it.
        /// </summary>
        private readonly IGuestPlayerController inner;
        /// <summary>
        /// Reset after the inner controller on Pause, Reset and Resume, and disposed after it on
        /// Dispose.
        /// </summary>
        private readonly IStateChangeHandler stateHandler;

        [PublicAPI]
        public static GuestPlayerController CreateForCpu(
            byte playerIndex, 
            INetwork network, 
            GuestBallFlightSimulator ballFlightSimulator, 
            ColliderData outOfBoundsColliderData)
        {
            // Match data starts at the near end with the value 1.
            var player = new CpuPlayer(
                CpuPlayerData.GetForIndex(playerIndex),
                new PlayerMatchData(Ends.Near, 1));

            // The handler receives the same controller instance that the wrapper keeps as inner.
            var p = new GuestCpuPlayerController(player, outOfBoundsColliderData, network);
            var handler = new CpuStateChangeHandler(network, p);

            return new GuestPlayerController(p, handler);
        }
        
        [PublicAPI]
        public static GuestPlayerController CreateForHuman(
            IMatchPlayer matchPlayer, 
            INetwork network, 
            GuestBallFlightSimulator ballFlightSimulator)
        {
            // Name and flag come from the match player. The bat and skin ids are passed to the
            // controller below.
            var player = new HumanPlayer(matchPlayer.Name, matchPlayer.FlagCode)
            {
                MatchData = new PlayerMatchData(Ends.Near, 1)
            };

            // The four factories supply a tossed service shot, a return shot using a multiplayer
            // top spin factory, and null spinners in the second and fourth slots. Each call builds
            // new objects.
            var spinnerProvider = new HumanShotAndSpinnerProvider(
                () => new TossedServiceShot(true),
                () => new NullHumanBallSpinner(),
                (() => new HumanReturnShot(new HumanTargetPositionCalculator(), null, new MultiplayerTopSpinFactory())),
                () => new NullHumanBallSpinner());

            var p = new GuestHumanPlayerController(
                network, 
                player, 
                new NullBoostProvider(), 
                matchPlayer.BatId, 
                matchPlayer.SkinId, 
                spinnerProvider,
                true);

            // Unlike the CPU case, no network-bound state handler is attached.
            var handler = new NullStateChangeHandler();
            return new GuestPlayerController(p, handler);
        }

        private GuestPlayerController(
            IGuestPlayerController inner, 
            IStateChangeHandler stateHandler)
        {
            this.inner = inner;
            this.stateHandler = stateHandler;
        }

        public void BallHitByPlayer2()
        {
            inner.BallHitByPlayer2();
        }

        public void Dispose()
        {
            inner.Dispose();
            stateHandler.Dispose();
        }

        public void LetServe()
        {
            inner.LetServe();
        }

        public void PrepareToReceive()
        {
            inner.PrepareToReceive();
        }

        public void PrepareToServe()
        {
            inner.PrepareToServe();
        }

        public void PointComplete()
        {
            inner.PointComplete();
        }

        /// <summary>
        /// Handlers are added to and removed from the inner controller's event, so the inner
        /// controller raises them itself and this wrapper keeps no list.
        /// </summary>
        public event Action<IBall> BallHit
        {
            add 
            {
                inner.BallHit += value;
            }
            remove
            {
                inner.BallHit -= value;
            }
        }

        public event Action PreBallHit
        {
            add { inner.PreBallHit += value; }
            remove { inner.PreBallHit -= value; }
        }

        public IBat Bat
        {
            get { return inner.Bat; }
        }

        public IPlayer Player
        {
            get { return inner.Player; }
        }

        public void Handle(IPlayerEvent @event)
        {
            inner.Handle(@event);
        }

        public void HideBat()
        {
            inner.HideBat();
        }

        /// <summary>
        /// The state handler is reset after the inner controller pauses. Reset and Resume below
        /// follow the same order.
        /// </summary>
        public void Pause()
        {
            inner.Pause();
            stateHandler.Reset();
        }

        public void Reset()
        {
            inner.Reset();
            stateHandler.Reset();
        }

        public void Resume()
        {
            inner.Resume();
            stateHandler.Reset();
        }

        public void ResumeVisual()
        {
            inner.ResumeVisual();
        }

        public void SetBall(IBall ball)
        {
            inner.SetBall(ball);
        }

        public void ShowBat()
        {
            inner.ShowBat();
        }
    }
}
