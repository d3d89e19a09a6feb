/*
 * Scripted demo of a topspin return. The robot fires one ball, and a demo bat moves to meet it
 * once it lands on the near side. The hit then sends the ball with topspin to the far side.
 * Landing on the far side starts the exit animation, which releases the finger, disposes the bat
 * and finger, and leaves the screen. OnDisplay has to run first, because it creates the bat and
 * finger that the ball handlers use.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Spin
{
    using System;
    using System.Collections;
    using Extensions;
    using Match.Controllers;
    using Match.Widgets;
    using Returns;
    using UnityEngine;
    using Widgets;
using Dalvitro.Unity.Extensions;

    public class SpinScreenDemo : TutorialScreen
    {
        private TutorialDemoBat bat;
        private Finger finger;

        public SpinScreenDemo(ITutorialScreenInputs inputs)
            : base(inputs)
        {
        }

        protected override void OnBallHitFarSide(IBall ball)
        {
            ball.OnHitTable();
            this.AnimateOut().Asynchronously();
        }

        protected override void OnBallHitNearSide(IBall ball)
        {
            // The bat travels for 0.4 s to the same point where HitBall later places the ball, so
            // the ball is struck where the bat ends up.
            this.bat.MoveTo(
                0.4f,
                new Vector3(-0.569f, 3.35f, -4.034f),
                iTween.EaseType.easeInQuad,
                () =>
                    {
                        this.HitBall(ball);
                    });
        }

        protected override void OnDisplay(Action oc)
        {
            this.HideBackButton();
            // Reuses the camera and watch positions defined for the returns lesson instruction.
            this.camera.Position = ReturnsScreenInstruction.CameraPosition;
            this.watchMe.Position = ReturnsScreenInstruction.WatchMePosition;
            this.bat = CreateBat(new Vector3(-0.569f, 3.35f, -5.75f));
            this.finger = CreateFinger(this.material, this.camera, this.bat);
            this.Display().Asynchronously();
            oc();
        }

        protected override void OnDispose()
        {
            this.finger.DisposeIfNotNull();
            this.bat.DisposeIfNotNull();
        }

        private void AnimateAfterHit()
        {
            this.bat.MoveTo(0.45f, new Vector3(0.6f, 3.35f, -2.0855f), iTween.EaseType.easeInQuad, null);
        }

        private IEnumerator AnimateOut()
        {
            yield return new UnityEngine.WaitForSeconds(0.7f);
            this.AnimateOutDemoGraphic();
            this.finger.Release();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            this.finger.DisposeIfNotNull();
            this.bat.DisposeIfNotNull();
            this.ExitScreen();
        }

        private IEnumerator Display()
        {
            this.DisplayDemoGraphic();
            this.finger.Show();
            this.robot.StartTheMotor();
            this.robot.ControlPanel.Angle = -0.2f;
            this.robot.ControlPanel.Speed = 50f;
            yield return new UnityEngine.WaitForSeconds(0.5f);
            // Subscribed only after the 0.5 s wait; RobotOnBallFired unsubscribes itself, so only
            // the first fired ball stops the robot and triggers the finger.
            this.robot.BallFired += this.RobotOnBallFired;
            this.robot.BeginFiring();
        }

        private void HitBall(IBall ball)
        {
            Audio.Sfx.Ball.BatContact(ball).Play();
            ball.Position = new Vector3(-0.569f, 3.35f, -4.034f);
            // Because the ball was just snapped to the bat point, the solved velocity carries it
            // from that fixed point to the far-side target in 0.8 s, wherever it actually arrived
            // from.
            var velocity = Science.MotionCalculator.CalculateVelocityForTimeToTarget(
                ball.Position, 
                new Vector3(-0.569f, 2.498f, 3.5f),
                0.8f);
            ball.Rigidbody.Velocity = velocity;
            var topspin = new CpuSideSpinner(0.13f, -0.5f, 0);
            ball.SetSpinner(topspin);
            ball.OnHitByBat();
            this.AnimateAfterHit();
        }

        private void RobotOnBallFired()
        {
            this.robot.BallFired -= this.RobotOnBallFired;
            this.robot.Stop();
            this.finger.Touch();
        }
    }
}
