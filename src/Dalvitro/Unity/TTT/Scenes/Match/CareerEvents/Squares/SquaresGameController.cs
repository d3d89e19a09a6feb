using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using static Dalvitro.Unity.TTT.Scenes.Match.Widgets.Ball;
using UnityEngine;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    /// <summary>
    /// Enables behaviours for Squares.
    /// </summary>
    public class SquaresGameController : TimedEventGameController
    {
        #region fields

        readonly bool allowCameraRetreat;

        readonly Action onFault;

        readonly Action onCpuFault;

        readonly Action onWinner;

        readonly Action onPointComplete;

        #endregion

        /// <summary>
        ///     Sets up internal behaviours and raw data in the super for Timed Events.
        /// </summary>
        /// <param name="player1">Human player.</param>
        /// <param name="player2">CPU player.</param>
        /// <param name="humanBatIndex">1 for forehand; -1 for backhand.</param>
        /// <param name="allowCameraRetreat">Whether the camera may retreat from the ball.</param>
        /// <param name="ballColour">The initial colour for the ball.</param>
        /// <param name="colliderData">Initial size of the table and net for collision purposes.</param>
        /// <param name="onFault">Called when the human player makes a fault.</param>
        /// <param name="onCpuFault">Called when the cpu player makes a fault.</param>
        /// <param name="onWinner">Called when the player hits a winner.</param>
        /// <param name="onReturn">Called when the player makes a successful return.</param>
        /// <param name="onPointComplete">Called when the point has finished, regardless of the reason; resets after a fault, return, and so on.</param>
        public SquaresGameController(Player player1, CpuPlayer player2, int humanBatIndex, bool allowCameraRetreat, Colour ballColour, ColliderData colliderData, Action onFault, Action onCpuFault, Action onWinner, Action onReturn, Action onPointComplete) : base(player1, player2, humanBatIndex, ballColour, colliderData, onReturn)
        {
            this.allowCameraRetreat = allowCameraRetreat;
            this.onFault = onFault;
            this.onCpuFault = onCpuFault;
            this.onWinner = onWinner;
            this.onPointComplete = onPointComplete;
        }

        /// <summary>
        ///     Haves the camera follow the ball and sets up other persepctive-based behaviours.
        /// </summary>
        protected override void ConfigureCamera()
        {
            // The ball must be assigned before the style switch and the move, so the camera
            // follows the right object.
            Instances.Common.CameraFollowGrp.Ball = ball;

            Instances.Common.CameraFollowGrp.SwitchStyleTo(CameraStyle.Squares);

            // The camera eases into position after a 3 second delay, leaving time before play
            // begins.
            Instances.Common.CameraFollowGrp.MoveTo(easeType: iTween.EaseType.easeInOutQuad, y: .8f,
                delay: 3f);

            // The flag is set so the follow group is free to track the ball.
            MatchContext.CameraFreeToFollow = true;

            // A new retreat behaviour component is added to the camera each time this runs. It is
            // always created, and the flag only enables or disables it.
            cameraBallRetreat =
                Instances.Common.Camera.AddComponent<CameraBallRetreatBehaviour>().Configure(ball, 1);

            cameraBallRetreat.Enabled = allowCameraRetreat;
        }

        /// <summary>
        ///     Setup colliders that determine whether points are starting and ending.
        /// </summary>
        protected override void ConfigureColliders() =>
            Environment.ConfigureCollidersSquares(BallHitFarSide, BallHitNearSide, BallHitNet, BallHitEnvironment,
                BallCrossedTheNet);

        protected override BallShadowAnimator CreateBallShadowAnimator() => new SquaresBallShadowAnimator();

        /// <summary>
        ///     Returns human return shot appropriate for this class.
        /// </summary>
        /// <returns>Topspin.</returns>
        protected override IHumanShot GetHumanReturnShot() => new SquaresHumanReturnShot(new HumanTopSpinFactory());

        protected override void OnFault()
        {
            // Each override runs the base behaviour before the event's callback, so callbacks see
            // state that has already been updated.
            base.OnFault();

            onFault();
        }

        protected override void OnCpuFault()
        {
            base.OnCpuFault();

            onCpuFault();
        }

        protected override void OnPointComplete()
        {
            // The point-complete callback fires after base handling regardless of how the point
            // ended.
            base.OnPointComplete();

            onPointComplete();
        }

        protected override void OnWinner()
        {
            base.OnWinner();

            onWinner();
        }
    }
}
