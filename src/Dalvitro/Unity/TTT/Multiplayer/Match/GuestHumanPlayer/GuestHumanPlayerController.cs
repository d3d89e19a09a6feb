/*
 * Drives the guest's own human player in a networked match by adding a waiting, serving and
 * rallying state machine to the shared human player controller. LetServe, PointComplete,
 * PrepareToReceive and PrepareToServe switch states. Local hit and toss events and the opponent's
 * hits go to the current state, which acts back through IGuestHumanPlayerStateMachine, mapped onto
 * base-class operations. On every network collect-data tick the bat's enabled flag, position and
 * extrapolated delta are sent, whatever the state.
 */
using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestHumanPlayer
{
    public class GuestHumanPlayerController : HumanPlayerControllerBase, IGuestPlayerController, IGuestHumanPlayerStateMachine
    {
        private readonly ActionsToken              disposeToken;
        private readonly ProxyBatPositionExtrapolator positionExtrapolator;
        private readonly GuestHumanPlayerState     rallyingState;
        private readonly GuestHumanPlayerState     servingState;
        private readonly GuestHumanPlayerState     waitingState;
        private          GuestHumanPlayerState     state;

        public GuestHumanPlayerController(INetwork network, HumanPlayer player, IBoostProvider boostProvider, byte batId, ushort skinId, HumanShotAndSpinnerProvider shotAndSpinnerProvider, bool allowTossedServes = true)
            : base(player, boostProvider, batId, skinId, shotAndSpinnerProvider, allowTossedServes)
        {
            disposeToken = new ActionsToken();

            rallyingState = new GuestHumanPlayerRallyingState(this);
            servingState  = new GuestHumanPlayerServingState(this);
            waitingState  = new GuestHumanPlayerWaitingState(this);
            // Starts in waiting without calling Enter. The waiting state defines no enter actions.
            state = waitingState;

            // Built from the bat. Its delta goes out with each bat message, and it is disposed
            // together with the controller.
            positionExtrapolator = new ProxyBatPositionExtrapolator(bat);
            network.SubscribeToCollectData(OnSessionCollectData, disposeToken);
        }

        public void BallHitByPlayer2()
        {
            // The opponent's hit. Waiting and serving move to rallying, and rallying re-selects
            // the return shot and follows the ball.
            state.BallHitByPlayer2();
        }

        public void LetServe()
        {
            // LetServe and PointComplete both reset to waiting. Leaving serving runs
            // CompleteServiceSteps, and leaving rallying stops following the ball.
            TransitionTo(waitingState);
        }

        public void PointComplete()
        {
            TransitionTo(waitingState);
        }

        public void PrepareToReceive()
        {
            TransitionTo(rallyingState);
        }

        public void PrepareToServe()
        {
            TransitionTo(servingState);
        }

        private void OnSessionCollectData(INetwork network)
        {
            var msg = new BatMovedMessage(bat.Enabled, bat.Position, positionExtrapolator.GetDelta());
            network.Send(msg);
        }

        private void TransitionTo(GuestHumanPlayerState newState)
        {
            // Leave runs before Enter, so serving finishes its service steps before rallying picks
            // the return shot.
            state.Leave();
            state = newState;
            state.Enter();
        }

        protected override void OnHandle(IPlayerEvent e)
        {
            // The base class handles the event first. A hit or a toss is then forwarded to the
            // current state, and other events stop here.
            base.OnHandle(e);

            if (e is BallIsHit)
                state.BallHitByPlayer1();
            else if (e is BallIsTossed)
                state.BallIsTossed();
        }

        protected override void OnDispose()
        {
            // Ends the collect-data subscription and disposes the extrapolator through
            // DisposeIfNotNull.
            disposeToken.Dispose();
            positionExtrapolator.DisposeIfNotNull();
        }

        // ===============================================================
        // INTERFACE - IGuestHumanPlayerStateMachine
        // ===============================================================

        void IGuestHumanPlayerStateMachine.CompleteServiceSteps()
        {
            CompleteServiceSteps();
        }

        void IGuestHumanPlayerStateMachine.FollowTheBall()
        {
            FollowTheBall();
        }

        void IGuestHumanPlayerStateMachine.PrepareToServeTheBall()
        {
            PrepareToServeTheBall();
        }

        void IGuestHumanPlayerStateMachine.ServeTheBall()
        {
            ServeTheBall();
        }

        void IGuestHumanPlayerStateMachine.StopFollowingTheBall()
        {
            StopFollowingTheBall();
        }

        void IGuestHumanPlayerStateMachine.TransitionTo_Rallying()
        {
            TransitionTo(rallyingState);
        }

        void IGuestHumanPlayerStateMachine.UseTheBasicServiceShot()
        {
            // Starts the hitter, then sets NullBallSpinner and the basic service shot for a serve
            // hit without a toss.
            ballHitter.Start();
            ballHitter.Spinner = new NullBallSpinner();
            ballHitter.Shot = new BasicServiceShot();
        }

        void IGuestHumanPlayerStateMachine.UseTheReturnShot()
        {
            UseTheReturnShot();
        }

        void IGuestHumanPlayerStateMachine.UseTheTossedServiceShot()
        {
            UseTheTossedServiceShot();
        }
    }
}
