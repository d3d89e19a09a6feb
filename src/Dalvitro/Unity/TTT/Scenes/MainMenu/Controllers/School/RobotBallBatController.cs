/*
 * Routes ball collisions reported by the match's net, table, net-divide and, for timed games,
 * ground and boundary colliders into this controller, which filters them by ball id and passes
 * them on to a human player controller and to three public events. Two id watermarks, both
 * starting at -1, make sure a ball crossing the net and a ball's first near-side bounce each reach
 * the player controller once. Net and table handlers use playerController, so CreateHumanPlayer
 * has to run before balls start arriving. Pause, Resume and ResumeVisual also use it.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School {
    using System;
    using Dalvitro.Unity.Extensions;
    using static Dalvitro.Unity.TTT.Data.Settings;
    using Dalvitro.Unity.TTT.Scenes.Match.Behaviours;
    using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;
    using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
    using Dalvitro.Unity.TTT.Scenes.MainMenu.Behaviours;

    public class RobotBallBatController : IDisposable {
        /// <summary>
        /// Highest ball id seen crossing the net. Older or repeated ids are ignored, and only the
        /// ball with this id can count as the next near-side bounce.
        /// </summary>
        private int lastBallToCrossTheNet;
        /// <summary>
        /// Highest ball id whose first near-side bounce has been handled. It stops a second bounce
        /// of the same ball from being reported.
        /// </summary>
        private int lastBallToHitNearSide;

        /// <summary>
        /// Set only by CreateHumanPlayer and used without a null check by the crossing handler and
        /// by Pause, Resume and ResumeVisual.
        /// </summary>
        private HumanPlayerController playerController;

        /// <summary>
        /// Each private event starts with a no-op handler, so invoking it with no subscribers does
        /// not throw. The public events below only add or remove subscribers.
        /// </summary>
        private event Action<IBall> ballHitEnvironment = _ => { };

        private event Action<IBall> ballHitTable = _ => { };

        private event Action<IBall> batHitBall = _ => { };

        public event Action<IBall> BallHitEnvironment {
            add {
                ballHitEnvironment += value;
            }

            remove {
                ballHitEnvironment -= value;
            }
        }

        public event Action<IBall> BallHitTable {
            add {
                ballHitTable += value;
            }

            remove {
                ballHitTable -= value;
            }
        }

        public event Action<IBall> BatHitBall {
            add {
                batHitBall += value;
            }

            remove {
                batHitBall -= value;
            }
        }

        public RobotBallBatController() {
            lastBallToCrossTheNet = -1;
            lastBallToHitNearSide = -1;
        }

        /// <summary>
        /// Net hits only animate the net assembly and never reach the player. Both table halves
        /// share OnBallHitTable, which tells them apart by the collider reported.
        /// </summary>
        public void ConfigureCollidersForSchool() {
            Instances.Match.Colliders.Net.AddComponent<NetCollisionDetector>().Configure(
                (b, co) => {
                    Instances.Match.NetAssembly.AnimateBallCollision(b);
                },
                true
                );

            Instances.Match.Colliders.NearSide.AddComponent<NearSideCollisionDetector>().Configure(
                OnBallHitTable,
                true
                );

            Instances.Match.Colliders.FarSide.AddComponent<FarSideCollisionDetector>().Configure(
                OnBallHitTable,
                true
                );

            Instances.Match.Colliders.NetDivide.AddComponent<NetDivideBehaviour>().Configure(OnBallCrossingNet);
        }

        /// <summary>
        /// Wires the school colliders first, so table and net handling stay the same, then adds
        /// out-of-bounds detection on the ground and the four bounds colliders.
        /// </summary>
        public void ConfigureCollidersForTimedGame() {
            ConfigureCollidersForSchool();

            foreach (var col in new[] {
                Instances.Match.Colliders.Ground,
                Instances.Match.Colliders.BoundsN,
                Instances.Match.Colliders.BoundsS,
                Instances.Match.Colliders.BoundsE,
                Instances.Match.Colliders.BoundsW
            })  {
                col.AddComponent<OutOfBoundsCollisionDetector>().Configure(
                    OnBallHitEnvironment,
                    false
                );
            }
        }

        /// <summary>
        /// The player always sits at the near end. OnBatHitBall is subscribed before the behaviour
        /// is initialised.
        /// </summary>
        public void CreateHumanPlayer(int batIndex, HumanShotAndSpinnerProvider shotAndSpinnerProvider) {
            var humanPlayer = new HumanPlayer("Player1", 0) {
                MatchData = new PlayerMatchData(Ends.Near, 1)
            };

            var behaviour = new HumanVsRobotBehaviour();

            playerController = new HumanPlayerController(humanPlayer, behaviour, new NullBoostProvider(), batIndex, Profile.Skin, shotAndSpinnerProvider, true);
            playerController.BallHit += OnBatHitBall;
            behaviour.Initialise();
        }

        public void Dispose() {
            Match.Controllers.Environment.DestroyRobotEnvironmentColliders();
            playerController.DisposeIfNotNull();
        }

        public void Pause() {
            playerController.Pause();
        }

        public void Resume() {
            playerController.Resume();
        }

        public void ResumeVisual() {
            playerController.ResumeVisual();
        }

        /// <summary>
        /// A ball with no id is ignored, as is one not newer than the last. For example, after ball
        /// 4 crosses, a later report for ball 4 or ball 3 returns here. SetBall comes before Handle
        /// so the controller reacts to the ball that just crossed.
        /// </summary>
        private void OnBallCrossingNet(IBall ball) {
            if (ball.Id == null || ball.Id <= lastBallToCrossTheNet) {
                return;
            }

            lastBallToCrossTheNet = ball.Id.Value;

            playerController.SetBall(ball);
            playerController.Handle(new BallCrossesTheNet());
        }

        private void OnBallHitEnvironment(IBall ball, CollidableObjects collidedwith) {
            ballHitEnvironment(ball);
        }

        /// <summary>
        /// A far-side bounce is raised only for a ball that still exists and has an id. Nothing
        /// goes to the player controller.
        /// </summary>
        private void OnBallHitFarSideOfTable(IBall ball) {
            if (ball == null || !ball.StillExists) {
                return;
            }

            if (ball.Id == null) {
                return;
            }

            ballHitTable(ball);
        }

        /// <summary>
        /// The bounce counts only for the ball that most recently crossed the net, and only once.
        /// For example, ball 5 crosses and bounces twice on the near side: the first bounce sets
        /// the watermark to 5 and notifies the player, and the second returns at the last check.
        /// </summary>
        private void OnBallHitNearSideOfTable(IBall ball) {
            if (ball == null || !ball.StillExists) {
                return;
            }

            if (ball.Id == null) {
                return;
            }

            if (ball.Id != lastBallToCrossTheNet) {
                return;
            }

            if (ball.Id <= lastBallToHitNearSide) {
                return;
            }

            lastBallToHitNearSide = ball.Id.Value;
            playerController.Handle(new BallHitsTablesNearSideForTheFirstTime());
        }

        /// <summary>
        /// Every table contact is raised once: far-side contacts by their own handler, the rest here
        /// first; the side-specific handlers then apply their own checks.
        /// </summary>
        private void OnBallHitTable(IBall ball, CollidableObjects collidedwith) {
            if (collidedwith != CollidableObjects.FarSide) {
                ballHitTable(ball);
            }

            if (collidedwith == CollidableObjects.FarSide) {
                OnBallHitFarSideOfTable(ball);
            }
            else if (collidedwith == CollidableObjects.NearSide) {
                OnBallHitNearSideOfTable(ball);
            }
        }

        /// <summary>
        /// The ball is marked as hit before subscribers hear of it, so they see it in its hit
        /// state.
        /// </summary>
        private void OnBatHitBall(IBall ball) {
            ball.OnHitByBat();
            batHitBall(ball);
        }
    }
}
