/*
 * Runs the spin trial, in which the robot fires balls and the player must return them with side
 * spin. Each return is judged by the ball's TotalSpin.x when it lands on the far side. Display
 * sets up the robot as in the returns trial and creates the controller, passing 7 where the
 * returns trial passes BatIndex. Three spun returns complete the lesson, and so does a sixth weak
 * one.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Instance = Dalvitro.Unity.Widgets.Instance;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Spin
{
    public class SpinScreenTrial : TutorialScreen
    {
        private readonly string[] negativeMessages;
        private readonly string[] positiveMessages;

        private TutorialRobotBallBatController controller;
        private int failCount;
        /// <summary>
        /// Id of the last ball judged; it is null after OnDisplay.
        /// </summary>
        private int? lastBallId;
        private int spinCount;

        public SpinScreenTrial(ITutorialScreenInputs inputs, Action backRequested)
            : base(inputs, backRequested)
        {

            negativeMessages = new []
            {
                TempTranslationsProvider.Get("Tutorial.MoreSpinNeeded"),
                TempTranslationsProvider.Get("Tutorial.ALittleMoreSpinPlease"),
                TempTranslationsProvider.Get("Tutorial.Nearly"),
                TempTranslationsProvider.Get("Tutorial.SoClose"),
                TempTranslationsProvider.Get("Tutorial.OneMoreTry"),
            };

            positiveMessages = new[]
            {
                TempTranslationsProvider.Get("Tutorial.NiceSpin"),
                TempTranslationsProvider.Get("Tutorial.Excellent"),
                TempTranslationsProvider.Get("Tutorial.WellDonePlayer").Fill(Settings.Profile.Name),
            };
        }

        protected override void OnBackRequested(Action oc)
        {
            // Robot power is cut before the base back handling runs.
            robot.PowerDown();
            base.OnBackRequested(oc);
        }

        /// <summary>
        /// While lastBallId is null, the lifted comparison is false, so the first ball is judged.
        /// After that, any ball whose id is not above the last one is skipped silently, which
        /// relies on ball ids increasing.
        /// </summary>
        protected override void OnBallHitFarSide(IBall ball)
        {
            // Prevent double-ups.

            if (ball.Id <= lastBallId)
                return;

            lastBallId = ball.Id;

            // Evaluate.

            if (ball.TotalSpin.x.Abs() < 2.0f)
            {
                // Reached when |TotalSpin.x| is below 2.0. For example, -2.5 counts as a spun
                // return, while 1.9 lands here.
                PlayNegativeSound();

                if (failCount < negativeMessages.Length)
                    DisplayNotification(negativeMessages[failCount]);

                failCount++;
            }
            else
            {
                PlayPositiveSound();

                if (spinCount < positiveMessages.Length)
                    DisplayNotification(positiveMessages[spinCount]);

                spinCount++;
            }


            // Have we finished the lesson?

            if (failCount > negativeMessages.Length || spinCount >= 3)
            {
                // failCount must exceed the five negative messages, so fails 1 to 5 each show a
                // message and the sixth ends the lesson with none. Spun returns end it at three.
                LessonComplete();
            }
        }


        protected override void OnDisplay(Action oc)
        {
            failCount = 0;
            spinCount = 0;
            lastBallId = null;

            // Input stays disabled until Display has run the motor for 1.5 s.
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

            controller = new TutorialRobotBallBatController(inputs, 7);

            RegisterBackButtonWithScreen();
        }
    }
}
