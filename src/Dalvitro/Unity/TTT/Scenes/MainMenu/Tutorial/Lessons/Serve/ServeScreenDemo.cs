/*
 * Plays a scripted basic serve twice, from x = -1 and then from x = 1, using a demo bat, a guiding
 * finger and a ball. Demonstrate runs DemonstrateServe and then AnimateOut for each side,
 * animating the demo graphic out before the last AnimateOut, and then calls ExitScreen. AnimateOut
 * disposes the ball once the finger has released, and OnDispose releases whatever is still held.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Serve
{
    public class ServeScreenDemo : TutorialScreen
    {
        private Ball ball;
        private TutorialDemoBat bat;
        private Finger finger;

        /// <summary>
        /// Unlike the advanced serve, this shot starts from the ball's current position and adds no
        /// spin. It lands at x = targetX, z = -2.8 within 0.23 s.
        /// </summary>
        private static void HitBall(Dalvitro.Unity.Widgets.IInstance ball, float targetX)
        {
            Sfx.Ball.BatContact(ball).Play();

            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.Velocity = MotionCalculator.CalculateVelocityForTimeToTarget(ball.Position,
                new Vector3(targetX, 2.498f, -2.8f),
                0.23f);
        }

        public ServeScreenDemo(ITutorialScreenInputs inputs)
            : base(inputs)
        {
        }


        protected override void OnDisplay(Action oc)
        {
            HideBackButton();

            camera.Position = ReturnsScreenInstruction.CameraPosition;
            watchMe.Position = ReturnsScreenInstruction.WatchMePosition;

            // Display bat.

            bat = CreateBat(new Vector3(0, 3.35f, -6.2150f));

            // Display finger.

            finger = CreateFinger(material, camera, bat);

            // Show animation.

            Demonstrate().Asynchronously();

            oc();
        }


        protected override void OnDispose()
        {
            finger.DisposeIfNotNull();
            bat.DisposeIfNotNull();
            ball.DisposeIfNotNull();
        }


        private IEnumerator AnimateOut()
        {
            finger.Release();

            yield return new WaitForSeconds(0.7f);

            ball.DisposeIfNotNull();
        }


        private IEnumerator Demonstrate()
        {
            DisplayDemoGraphic();

            yield return DemonstrateServe(-1.0f).Asynchronously();
            yield return AnimateOut().Asynchronously();

            yield return DemonstrateServe(1.0f).Asynchronously();
            AnimateOutDemoGraphic();
            yield return AnimateOut().Asynchronously();

            ExitScreen();
        }

        private IEnumerator DemonstrateServe(float x)
        {
            // Position bat.

            bat.Position = new Vector3(x, 3.35f, -6.2150f);
            finger.Show();

            // Display ball.

            ball = new Ball(Ball.Colour.White, position: new Vector3(x, 3.5f, -5.0f));
            ball.SetAlpha(0.35f);
            // The ball stays kinematic until HitBall releases it, so it waits in place at its
            // start point for the bat. It is semi-transparent for the first 0.6 s.
            ball.Rigidbody.IsKinematic = true;
            ball.Enable(0.0f);

            // Bat sequence.

            yield return new WaitForSeconds(0.6f);

            ball.SetAlpha(1.0f);

            finger.Touch();

            yield return new WaitForSeconds(0.8f);

            // The bat reaches z = -4.0 over 0.6 s, but HitBall runs 0.25 s after the move starts.
            bat.MoveTo(0.6f, new Vector3(x, 3.35f, -4.0f), iTween.EaseType.easeInOutQuad);

            // Hit ball.

            yield return new WaitForSeconds(0.25f);

            HitBall(ball, x);

            yield return new WaitForSeconds(0.9f);
        }
    }
}
