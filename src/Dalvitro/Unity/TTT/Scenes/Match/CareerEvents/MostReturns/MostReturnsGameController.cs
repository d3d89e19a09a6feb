/*
 * Adapts the timed-event game controller to the most-returns event. It sets a tracking camera with
 * a ball-retreat behaviour and routes the most-returns colliders into the base class's ball
 * handlers. After the base handling runs, it reports faults, completed points and winners to the
 * callbacks it was given. The return callback goes to the base constructor.
 */
using System;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns {
    public class MostReturnsGameController : TimedEventGameController {
        readonly Action onFault;
        readonly Action onPointComplete;
        readonly Action onWinner;

        public MostReturnsGameController(
            Player player1, CpuPlayer player2, int humanBatIndex, Widgets.Ball.Colour ballColour,
            ColliderData colliderData,
            Action onFault, Action onReturn, Action onPointComplete, Action onWinner
        ) : base(player1, player2, humanBatIndex, ballColour, colliderData, onReturn) {
            this.onFault         = onFault;
            this.onPointComplete = onPointComplete;
            this.onWinner        = onWinner;
        }

        /// <summary>
        /// The camera tracks the ball and is flagged as free to follow. A retreat behaviour is
        /// added to the camera, configured with the ball and 1, and enabled. The cast throws if the
        /// common camera is not a Dalvitro.Unity.Widgets.Instance.
        /// </summary>
        protected override void ConfigureCamera() {
            Instances.Common.CameraFollowGrp.SwitchStyleTo(CameraStyle.Track);
            Instances.Common.CameraFollowGrp.Ball = ball;
            MatchContext.CameraFreeToFollow       = true;

            cameraBallRetreat =
                ((Dalvitro.Unity.Widgets.Instance)Instances.Common.Camera).AddComponent<CameraBallRetreatBehaviour>().Configure(ball, 1);
            cameraBallRetreat.Enabled = true;
        }

        /// <summary>
        /// Each collider region maps to one base-class handler: the far side, the near side, the
        /// net, the environment, and the ball crossing the net.
        /// </summary>
        protected override void ConfigureColliders() {
            Controllers.Environment.ConfigureCollidersMostReturns(
                BallHitFarSide,
                BallHitNearSide,
                BallHitNet,
                BallHitEnvironment,
                BallCrossedTheNet
            );
        }

        protected override BallShadowAnimator CreateBallShadowAnimator() { return new BallShadowAnimator(); }

        /// <summary>
        /// Each of these overrides runs the base handling first and then calls its constructor
        /// callback, so the callback fires after whatever the base does.
        /// </summary>
        protected override void OnFault() {
            base.OnFault();
            onFault();
        }

        protected override void OnPointComplete() {
            base.OnPointComplete();
            onPointComplete();
        }

        protected override void OnWinner() {
            base.OnWinner();
            onWinner();
        }
    }
}
