/*
 * Lets the player serve in the tutorial by feeding table events from the tutorial inputs into a
 * human player controller with a serving behaviour. Ball ids filter these events. A net crossing
 * is handled only for a ball whose id is higher than the last one that crossed. A near-side hit is
 * handled only for that same ball, and only once. Bat hits and tossed serves are passed on to
 * subscribers through the BallHit and AdvancedServeUsed events.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    using System;
    using Extensions;
    using Match.Controllers;
    using Match.Models;
    using Match.Models.Behaviours;
    using Match.Models.Behaviours.Events;
    using Match.Models.Behaviours.Human;
    using Match.Widgets;
using Dalvitro.Unity.Extensions;

    public class TutorialServeController : IDisposable
    {
        private readonly ITutorialScreenInputs inputs;
        private readonly HumanServingBehaviour humanBehaviour;
        private readonly HumanPlayerController playerController;
        private Action advancedServeUsed;
        private Action ballHit;
        private int lastBallToCrossTheNet;
        private int lastBallToHitNearSide;

        public TutorialServeController(ITutorialScreenInputs inputs, IBall ball, bool allowTossedServes, int batIndex)
        {
            this.inputs = inputs;
            // Empty delegates let both events fire without null checks when nobody has subscribed.
            this.advancedServeUsed = () => { };
            this.ballHit = () => { };
            // Both start below any real id so the first ball with an id of zero or more passes the
            // crossing and near-side checks.
            this.lastBallToCrossTheNet = -1;
            this.lastBallToHitNearSide = -1;
            inputs.BallCrossedTheNet += this.OnBallCrossingNet;
            inputs.BallHitNearSide += this.OnBallHitNearSideOfTable;
            var player = new HumanPlayer("Player1", 0) {MatchData = new PlayerMatchData(Ends.Near, 1)};
            this.humanBehaviour = new HumanServingBehaviour();
            this.humanBehaviour.UseTheTossedServiceShot += () => this.advancedServeUsed();
            this.playerController = new HumanPlayerController(
                player,
                this.humanBehaviour,
                new NullBoostProvider(),
                batIndex,
                0,
                HumanShotAndSpinnerProvider.CreateForMainGame(),
                allowTossedServes);
            this.playerController.SetBall(ball);
            this.playerController.BallHit += this.OnBatHitBall;
            this.Reset();
        }

        public event Action AdvancedServeUsed
        {
            add { this.advancedServeUsed += value; }
            remove { this.advancedServeUsed -= value; }
        }

        public event Action BallHit
        {
            add { this.ballHit += value; }
            remove { this.ballHit -= value; }
        }

        public void Dispose()
        {
            this.inputs.BallCrossedTheNet -= this.OnBallCrossingNet;
            this.inputs.BallHitNearSide -= this.OnBallHitNearSideOfTable;
            this.playerController.DisposeIfNotNull();
        }

        public void Reset()
        {
            this.humanBehaviour.Load();
            this.humanBehaviour.Reset();
        }

        private void OnBallCrossingNet(IBall ball)
        {
            // Example: after ball 3 crosses, a later crossing by ball 3 or ball 2 is ignored and
            // ball 4 is accepted; a ball without an id is always ignored.
            if (ball.Id == null || ball.Id <= this.lastBallToCrossTheNet)
            {
                return;
            }

            this.lastBallToCrossTheNet = ball.Id.Value;
            // The controller is pointed at the crossing ball before the event, so it handles the
            // newest ball.
            this.playerController.SetBall(ball);
            this.playerController.Handle(new BallCrossesTheNet());
        }

        private void OnBallHitNearSideOfTable(IBall ball)
        {
            if (ball == null || !ball.StillExists)
            {
                return;
            }

            // Only a near-side hit by the ball that last crossed the net counts; a hit by any
            // other ball is ignored.
            if (ball.Id == null || ball.Id != this.lastBallToCrossTheNet)
            {
                return;
            }

            // Each ball triggers the first-bounce event at most once: a second bounce of ball 4
            // finds lastBallToHitNearSide already set to 4.
            if (ball.Id <= this.lastBallToHitNearSide)
            {
                return;
            }

            this.lastBallToHitNearSide = ball.Id.Value;
            this.playerController.Handle(new BallHitsTablesNearSideForTheFirstTime());
        }

        private void OnBatHitBall(IBall ball)
        {
            // The ball is told about the hit before subscribers run.
            ball.OnHitByBat();
            this.ballHit();
        }
    }
}
