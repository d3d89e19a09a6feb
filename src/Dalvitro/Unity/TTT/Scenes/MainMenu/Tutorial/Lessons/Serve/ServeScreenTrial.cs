/*
 * Runs the serve trial, in which the player serves through TutorialServeController and must land
 * three valid serves. ServiceTracker judges each serve from its bounces. OnBallHit resets the
 * tracker on every bat hit and starts a 1.5 s timer that hides the ball and resets the controller.
 * Environment hits count as failures, and the fourth one ends the lesson.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using static Dalvitro.Unity.TTT.Data.Settings;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Serve
{
    public class ServeScreenTrial : TutorialScreen
    {
        private readonly string[] negativeMessages;
        private readonly string[] positiveMessages;
        private readonly ReusableTimer timer;
        private readonly ServiceTracker tracker;
        private Ball ball;
        private TutorialServeController controller;
        private int failCount;
        private int successCount;

        public ServeScreenTrial(ITutorialScreenInputs inputs, Action backRequested)
            : base(inputs, backRequested)
        {
            tracker = new ServiceTracker();
            timer = new ReusableTimer();

            // Prepare messages.

            negativeMessages = new []
            {
                TempTranslationsProvider.Get("Tutorial.TryAgain"),
                TempTranslationsProvider.Get("Tutorial.WhatWasThat"),
                TempTranslationsProvider.Get("Tutorial.OneMoreTry"),
            };

            positiveMessages = new[]
            {
                TempTranslationsProvider.Get("Tutorial.LovelyStuff"),
                TempTranslationsProvider.Get("Tutorial.ShowMeOneMore"),
                TempTranslationsProvider.Get("Tutorial.WellDonePlayer").Fill(Settings.Profile.Name),
            };

        }


        protected override void OnBallHitEnvironment(IBall ball)
        {
            base.OnBallHitEnvironment(ball);

            // failCount indexes the message before it is incremented. Environment hits 1 to 3 show
            // negativeMessages[0] to [2], and hit 4 calls LessonComplete and returns without
            // counting.
            if (failCount < negativeMessages.Length)
            {
                DisplayNotification(negativeMessages[failCount]);
            }
            else
            {
                LessonComplete();

                return;
            }

            failCount++;
        }


        protected override void OnBallHitFarSide(IBall ball)
        {
            ball.OnHitTable();
            // This is captured before the tracker update, so a serve that was already valid is not
            // scored again by a later far-side bounce.
            bool alreadyValid = tracker.Valid == true;
            tracker.BallHitFarSide();

            if (!alreadyValid && tracker.Valid != null && tracker.Valid.Value == true)
            {
                PlayPositiveSound();

                if (successCount < positiveMessages.Length)
                    DisplayNotification(positiveMessages[successCount]);

                successCount++;
            }

            if (successCount >= 3)
            {
                LessonComplete();
            }
        }


        protected override void OnBallHitNearSide(IBall ball)
        {
            ball.OnHitTable();
            tracker.BallHitNearSide();

            // Valid is false once a near-side bounce comes after the ball's first bounce, so the
            // negative sound marks a faulted serve.
            if (tracker.Valid != null && tracker.Valid.Value != true)
                PlayNegativeSound();
        }


        protected override void OnDisplay(Action oc)
        {
            failCount = 0;
            successCount = 0;

            camera.Position = ReturnsScreenInstruction.CameraPosition;
            watchMe.Position = ReturnsScreenInstruction.WatchMePosition;

            Display().Asynchronously();
            oc();
        }


        protected override void OnDispose()
        {
            timer.DisposeIfNotNull();
            controller.DisposeIfNotNull();
            ball.DisposeIfNotNull();
        }


        private IEnumerator Display()
        {
            // Display ball.

            ball = new Ball(Ball.Colour.White, position: new Vector3(0, 3.5f, -5.0f));
            // The ball starts disabled, and it is handed to the controller that is created 0.5 s
            // later.
            ball.Disable(0);

            yield return new WaitForSeconds(0.5f);

            Context.Input.Enable();

            controller = new TutorialServeController(inputs, ball, false, BatIndex);
            controller.BallHit += OnBallHit;

            RegisterBackButtonWithScreen();
        }


        /// <summary>
        /// Judges one serve from its table bounces. i counts the bounces, and Valid stays null
        /// until a bounce decides it. For example, near then far gives i = 1 then 2 and Valid =
        /// true. Far first gives i = 1 and Valid = false, and near then near gives false.
        /// </summary>
        private class ServiceTracker
        {
            public bool? Valid { get; private set; }
            private int i;


            public void BallHitFarSide()
            {
                // Once the serve is valid, further far-side bounces leave both the verdict and the
                // count unchanged.
                if (Valid != null && Valid == true)
                    return;

                Valid = ++i == 2;
            }


            public void BallHitNearSide()
            {
                i += 1;

                // A near-side bounce is accepted only when it is the first bounce; any later
                // near-side bounce sets Valid to false.
                if (i == 1)
                    return;

                Valid = false;
            }


            public void Reset()
            {
                i = 0;
                Valid = null;
            }
        }

        /// <summary>
        /// BallHit starts a new serve, so the bounce history is cleared. 1.5 s later the ball is
        /// hidden and the controller reset, unless ball.StillExists is false by then.
        /// </summary>
        private void OnBallHit()
        {
            tracker.Reset();

            timer.Start(1.5f, () =>
            {
                if (ball.StillExists == false)
                    return;

                ball.Disable(0);
                controller.Reset();
            });
        }
    }
}
