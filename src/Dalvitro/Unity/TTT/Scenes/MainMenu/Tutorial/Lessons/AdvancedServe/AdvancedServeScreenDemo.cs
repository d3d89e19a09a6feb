/*
 * Plays a scripted advanced serve twice, first from x = -1 and then from x = 1, using a demo bat,
 * a guiding finger and a trailing ball. Demonstrate runs DemonstrateServe for each side and fades
 * that ball out with AnimateOut. Before the last fade it animates the demo graphic out, and then
 * it calls ExitScreen. The ball, bat and finger fields are shared by these coroutines and released
 * in OnDispose. Because ball is replaced on each serve, only the latest ball is held there.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.AdvancedServe
{
    public class AdvancedServeScreenDemo : TutorialScreen
    {
        private Ball ball;
        private TutorialDemoBat bat;
        private Finger finger;

        /// <summary>
        /// Launches the ball from a fixed point above its toss position, not from ball.Position, so
        /// that it lands at z = -2.5 within 0.23 s. It then adds side spin whose second and third
        /// spinner arguments take the sign of targetX. So x = -1 gives (0.1, -0.4, -0.5) and x = 1
        /// gives (0.1, 0.4, 0.5).
        /// </summary>
        private static void HitBall(IBall ball, float targetX)
        {
            Sfx.Ball.BatContact(ball).Play();

            ball.SetOneTimeTableBounciness(0.48f);
            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.Velocity = MotionCalculator.CalculateVelocityForTimeToTarget(
                new Vector3(targetX, 4.2f, -5.0f),
                new Vector3(targetX, 2.498f, -2.5f),
                0.23f);

            var side = targetX.Sign();
            var spinner = new CpuSideSpinner(0.1f, 0.4f * side, 0.5f * side);
            ball.SetSpinner(spinner);
        }

        public AdvancedServeScreenDemo(ITutorialScreenInputs inputs)
            : base(inputs)
        {
        }


        protected override void OnBallHitFarSide(IBall ball)
        {
            base.OnBallHitFarSide(ball);

            ball.OnHitTable();
        }

        /// <summary>
        /// A near-side table contact is passed to the ball as OnHitByBat, whereas far-side contacts
        /// go to OnHitTable.
        /// </summary>
        protected override void OnBallHitNearSide(IBall ball)
        {
            base.OnBallHitNearSide(ball);

            ball.OnHitByBat();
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

            // oc is called as soon as the demo coroutine is started, not when it ends.
            oc();
        }


        protected override void OnDispose()
        {
            finger.DisposeIfNotNull();
            bat.DisposeIfNotNull();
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

            ball = new Ball(Ball.Colour.White, position: new Vector3(x, 3.5f, -5.0f), trailTime: 8);
            ball.SetAlpha(0.35f);
            ball.Rigidbody.IsKinematic = true;
            ball.Enable(0.0f);

            // Bat sequence.

            yield return new WaitForSeconds(0.6f);

            ball.SetAlpha(1.0f);

            yield return finger.DoubleTap().Asynchronously();

            // After the double tap, the kinematic hold is released and an upward velocity of 4.6
            // tosses the ball. The bat then closes in over 0.55 s, and HitBall fires 0.3 s after
            // the bat starts moving.
            ball.Rigidbody.IsKinematic = false;
            ball.Rigidbody.Velocity = new Vector3(0, 4.6f, 0f);

            yield return new WaitForSeconds(0.65f);
            bat.MoveTo(0.55f, new Vector3(x, 3.35f, -2.8f), iTween.EaseType.linear);

            // Hit ball.

            yield return new WaitForSeconds(0.3f);

            HitBall(ball, x);

            // Bat sequence.

            yield return new WaitForSeconds(0.22f);

            // The follow-through ends at x - 1.5 * sign(x), so it crosses the centre line: x = -1
            // gives 0.5 and x = 1 gives -0.5.
            bat.MoveTo(0.40f, new Vector3(x - 1.5f * x.Sign(), 3.35f, -2f), iTween.EaseType.easeOutQuad);

            yield return new WaitForSeconds(1.0f);
        }

        private static void FadeOutBallAndTrail(Ball ball)
        {
            ball.DisableTrail();
            ball.FadeTo(0f, time: 0.8f);
        }

        private IEnumerator AnimateOut()
        {
            finger.Release();

            yield return new WaitForSeconds(0.3f);

            FadeOutBallAndTrail(ball);

            yield return new WaitForSeconds(0.8f);
        }
    }
}
