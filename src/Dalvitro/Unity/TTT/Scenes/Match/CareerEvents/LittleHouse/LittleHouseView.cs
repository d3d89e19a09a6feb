/*
 * Loads the arena, the Little House colliders and the table. During the first countdown it eases
 * the camera into the event pose in four steps, each with a screen flash, until the camera's
 * height, depth and field of view match the pose that EnsureCameraIsInCorrectPosition sets
 * directly.
 */
using System;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public class LittleHouseView : TimedEventView
    {
        private readonly MainCamera           camera;
        private readonly float                targetFV;
        private readonly ReusableTimer        timer;
        /// <summary>
        /// Limits the camera sweep to the first countdown. The counter i counts the sweep's steps
        /// and is never reset, so the sweep runs only once per view.
        /// </summary>
        private bool                          countdownFlashAlreadyShown;
        private int                           i;
        private float                         startFV;
        private float                         startPY;
        private float                         startPZ;

        public LittleHouseView(TimedEventViewModel viewModel, Action requestPause, Action onTimerFired)
            : base(viewModel, requestPause, onTimerFired)
        {
            timer = new ReusableTimer();
            camera = Instances.Common.Camera;
            targetFV = Resolution.SwitchAR(27.6f, 32.5f);
        }

        public void EnsureCameraIsInCorrectPosition()
        {
            camera.Y = 5.74f;
            camera.Z = -13.1f;
            camera.FieldOfView = targetFV;
        }

        public void FlashScreen()
        {
            Screen2.FadeIn(0.5f);
        }

        public void ShowExplanatoryDialog(Action onComplete)
        {
            Dalvitro.Unity.Services.SL.Resolver.Get<IScreenFactory>().TempWidgets.CreateLittleHouseLegacyDialog(onComplete, true).PrepareAndDisplay();
        }

        protected override void CreateEnvironment()
        {
            Environment.LoadArena(viewModel.ArenaData);
            Environment.LoadCollidersForLittleHouse(viewModel.ArenaData);
            Environment.LoadTable(viewModel.ArenaData.TableIndex);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Stops any step in progress and clears the screen flash.
            timer.Stop();
            timer.DisposeIfNotNull();
            Screen2.Clear();
        }

        protected override void OnStartCoundown()
        {
            base.OnStartCoundown();
            if (countdownFlashAlreadyShown)
            {
                return;
            }
            countdownFlashAlreadyShown = true;
            // The starting pose is captured once, and every step interpolates from it.
            startPY = camera.Y;
            startPZ = camera.Z;
            startFV = camera.FieldOfView;
            OnTimer();
        }

        private void OnTimer()
        {
            i++;
            if (i > 4)
            {
                return;
            }
            // Steps 1 to 3 re-arm the timer with 1, and step 4 lands on the target and stops. Each
            // step moves a further quarter of the way: from a Y of 8, step 1 gives 8 + (5.74 -
            // 8)/4 = 7.435 and step 4 gives 5.74.
            if (i < 4)
            {
                timer.Start(1, OnTimer);
            }
            camera.Y = startPY + (5.74f - startPY)/4*i;
            camera.Z = startPZ + (-13.1f - startPZ)/4*i;
            camera.FieldOfView = startFV + (targetFV - startFV)/4*i;
            FlashScreen();
        }
    }
}
