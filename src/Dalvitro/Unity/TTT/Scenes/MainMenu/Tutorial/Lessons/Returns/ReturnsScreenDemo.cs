/*
 * Shows a scripted return in which the robot fires a single ball and the demo bat meets it after
 * its near-side bounce, sending it to the far side. Demonstrate starts the robot and detaches its
 * handler after the first fire. OnBallHitNearSide drives the bat and the hit, and the far-side
 * bounce then starts AnimateOut, which disposes the finger and bat before calling ExitScreen.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns
{
    public class ReturnsScreenDemo : TutorialScreen
    {
        private TutorialDemoBat bat;
        private Finger finger;

        /// <summary>
        /// Snaps the ball to the same point the bat moves to in OnBallHitNearSide, so the two meet.
        /// It then sets the velocity that carries the ball to (2.0, 2.498, 3.5) in 0.8 s.
        /// </summary>
        private static void HitBall(IInstance ball)
        {
            Sfx.Ball.BatContact(ball).Play();

            ball.Position = new Vector3(-0.569f, 3.35f, -4.034f);

            var velocity = MotionCalculator.CalculateVelocityForTimeToTarget(ball.Position,
                                                                             new Vector3(2.0f, 2.498f, 3.50f), 0.8f);

            ball.Rigidbody.Velocity = velocity;
        }

        public ReturnsScreenDemo(ITutorialScreenInputs inputs)
            : base(inputs)
        {
        }


        protected override void OnBallHitFarSide(IBall ball)
        {
            AnimateOut().Asynchronously();
        }


        protected override void OnBallHitNearSide(IBall ball)
        {
            // The hit runs only when the 0.4 s bat move completes.
            bat.MoveTo(0.4f, new Vector3(-0.569f, 3.35f, -4.034f), iTween.EaseType.easeInQuad, () => HitBall(ball));
        }


        protected override void OnDisplay(Action oc)
        {
            HideBackButton();

            camera.Position = ReturnsScreenInstruction.CameraPosition;
            watchMe.Position = ReturnsScreenInstruction.WatchMePosition;

            // Display bat.
            bat = CreateBat(new Vector3(-1.182f, 3.35f, -5.7500f));

            // Display finger.
            finger = CreateFinger(material, camera, bat);

            // Show animation.
            DisplayDemoGraphic();

            Demonstrate().Asynchronously();

            oc();
        }


        protected override void OnDispose()
        {
            finger.DisposeIfNotNull();
            bat.DisposeIfNotNull();
        }


        private IEnumerator AnimateOut()
        {
            yield return new WaitForSeconds(0.7f);

            AnimateOutDemoGraphic();

            finger.Release();

            yield return new WaitForSeconds(0.5f);

            finger.DisposeIfNotNull();
            bat.DisposeIfNotNull();

            ExitScreen();
        }


        private IEnumerator Demonstrate()
        {
            yield return new WaitForSeconds(0.2f);

            finger.Show();

            yield return new WaitForSeconds(0.6f);

            robot.StartTheMotor();

            robot.ControlPanel.Angle = -0.2f;
            // These are the same angle and speed the returns and spin trials use, so the demo ball
            // matches what the player will face.
            robot.ControlPanel.Speed = 50.0f;

            robot.BallFired += RobotOnBallFired;
            robot.BeginFiring();
        }


        /// <summary>
        /// Unsubscribing and stopping the robot here keeps the demo to one ball, and the finger
        /// touch is shown as that ball leaves.
        /// </summary>
        private void RobotOnBallFired()
        {
            robot.BallFired -= RobotOnBallFired;
            robot.Stop();
            finger.Touch();
        }
    }
}
