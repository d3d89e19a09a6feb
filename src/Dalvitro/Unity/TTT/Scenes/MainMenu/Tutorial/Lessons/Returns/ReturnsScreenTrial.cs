/*
 * Runs the returns trial, in which the robot fires balls and the player must return three of them
 * onto the far side. OnDisplay resets the counters, locks input and starts Display. Display sets
 * the robot up and waits 1.5 s, then unlocks input, starts firing and creates the bat controller.
 * Each far-side bounce of a new ball shows the next message by hitCount, and the third completes
 * the lesson.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns
{
    public class ReturnsScreenTrial : TutorialScreen
    {
        private readonly string[] messages;

        private TutorialRobotBallBatController controller;
        private int hitCount;
        /// <summary>
        /// Id of the last ball counted. It is null after OnDisplay, so the first return always
        /// counts.
        /// </summary>
        private int? lastBallId;


        public ReturnsScreenTrial(ITutorialScreenInputs inputs, Action backRequested)
            : base(inputs, backRequested)
        {
            messages = new[]
            {
                TempTranslationsProvider.Get("Tutorial.Impressive"),
                TempTranslationsProvider.Get("Tutorial.Excellent"),
                TempTranslationsProvider.Get("Tutorial.WellDonePlayer").Fill(Settings.Profile.Name),
            };
        }


        protected override void OnBackRequested(Action oc)
        {
            robot.PowerDown();
            base.OnBackRequested(oc);
        }


        protected override void OnBallHitFarSide(IBall ball)
        {
            // Prevent double-ups.

            if (ball.Id == lastBallId)
            {
                // A second far-side bounce of the same ball plays the negative sound and is not
                // counted, so one return scores at most once.
                PlayNegativeSound();
                return;
            }

            lastBallId = ball.Id;


            // Evaluate.

            DisplayNotification(messages[hitCount]);
            PlayPositiveSound();

            // Have we finished the lesson?

            if (++hitCount >= 3)
            {
                // hitCount is incremented before the test. Returns 1, 2 and 3 show messages[0],
                // [1] and [2], and the third return calls LessonComplete.
                LessonComplete();
            }
        }


        protected override void OnDisplay(Action oc)
        {
            hitCount = 0;
            lastBallId = null;

            // Input stays off until Display has given the robot motor 1.5 s to start.
            Context.Input.Disable();

            camera.Position = ReturnsScreenInstruction.CameraPosition;
            watchMe.Position = ReturnsScreenInstruction.WatchMePosition;


            Display().Asynchronously();
            oc();
        }


        protected override void OnDispose()
        {
            controller.DisposeIfNotNull();
        }


        private IEnumerator Display()
        {
            // Adjust robot parameters to make things easier.

            robot.ControlPanel.Angle = -0.2f;
            robot.ControlPanel.Speed = 50.0f;

            robot.StartTheMotor();

            yield return new WaitForSeconds(1.5f);

            Context.Input.Enable();
            robot.BeginFiring();

            controller = new TutorialRobotBallBatController(inputs, BatIndex);

            RegisterBackButtonWithScreen();
        }
    }
}
