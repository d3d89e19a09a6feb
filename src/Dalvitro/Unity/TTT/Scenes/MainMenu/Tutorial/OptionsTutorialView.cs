/*
 * Drives the school tutorial menu: it moves the camera and the WatchMe object to the table, resets
 * and displays the lessons screen, then re-enables input. The lessons screen comes from the
 * factory passed to the constructor and is prepared immediately. OnLoadResources creates a robot
 * inside a hidden overlay group and sets the title material on a scene object. UseInitialRobot and
 * RestoreInitialAdvancedRobot form a pair that swaps the robot's control panel in and back out.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.School;
using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.AdvancedServe;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial.Lessons.Returns;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;


namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public class OptionsTutorialView : TutorialViewBase
    {
        private readonly ILessons lessonsScreen;
        private OverlayGroup emptyInstance;
        private AdvancedRobot initialRobot;
        private IRobotControlPanel originalRobotControlPanel;
        private IMaterialis tutorialTitleMaterialis;

        /// <summary>
        /// The factory is called exactly once, and Prepare runs before any Display call.
        /// </summary>
        public OptionsTutorialView(Func<ILessons> createLessonScreen)
        {
            lessonsScreen = createLessonScreen();
            lessonsScreen.Prepare();
        }

        public void DisplayMenu()
        {
            Camera.MoveTo(
            position: Environment.CameraAtTablePosition,
            time: 2,
            easeType: iTween.EaseType.easeInOutQuad
            );

            WatchMe.MoveTo(
            position: Environment.WatchMeAtTablePosition,
            time: 2,
            easeType: iTween.EaseType.easeInOutQuad
            );

            lessonsScreen.Reset();

            // After a 0.2 s wait the lessons screen is shown, and input is enabled only after
            // that, so the player cannot act during the transition.
            Start
                .Wait(0.2f)
                .Then(
                lessonsScreen.Display)
                .Then(
                () => Context.Input.Enable())
                .Run();
        }


        public void DisplayMenuFromOption()
        {
            // Unlike DisplayMenu, this path plays a camera-move sound and waits 1.75 s, so the
            // lessons screen appears near the end of the 2 s camera move.
            global::Dalvitro.Unity.TTT.Audio.Sfx.Effects.DramaticCamMove()
            .Play(0f);

            Camera.MoveTo(
            position: Environment.CameraAtTablePosition,
            time: 2,
            easeType: iTween.EaseType.easeInOutQuad
            );

            WatchMe.MoveTo(
            position: Environment.WatchMeAtTablePosition,
            time: 2,
            easeType: iTween.EaseType.easeInOutQuad
            );

            lessonsScreen.Reset();

            Start
                .Wait(1.75f)
                .Then(
                lessonsScreen.Display)
                .Then(
                () => Context.Input.Enable())
                .Run();
        }

        /// <summary>
        /// The view's own resources are released before base.Dispose. The Retain taken in
        /// OnLoadResources is balanced by ReleaseIfNotNull here.
        /// </summary>
        public override void Dispose()
        {
            emptyInstance.DisposeIfNotNull();
            lessonsScreen.DisposeIfNotNull();
            tutorialTitleMaterialis.ReleaseIfNotNull();
            initialRobot.DisposeIfNotNull();

            base.Dispose();
        }

        /// <summary>
        /// Requires Robot to be set, normally by UseInitialRobot. The original control panel goes
        /// back only in the AnimateOut callback, after which Robot is cleared.
        /// </summary>
        public void RestoreInitialAdvancedRobot()
        {
            Robot.AnimateOut(() =>
            {
                Robot.ControlPanel = originalRobotControlPanel;
                Robot = null;
            });
        }


        /// <summary>
        /// The original panel is saved so RestoreInitialAdvancedRobot can put it back. A second
        /// call before restoring would save the tutorial panel as the original.
        /// </summary>
        public void UseInitialRobot()
        {
            emptyInstance.Enable();

            Robot = initialRobot;
            originalRobotControlPanel = Robot.ControlPanel;
            Robot.ControlPanel = new TutorialRobotControlPanel();
            Robot.CloseMouth(0.3f);
        }


        /// <summary>
        /// The scene must contain an object named TXT_schoolTutorial with a Renderer, or
        /// GetComponent throws on the null that GameObject.Find returns.
        /// </summary>
        protected override void OnLoadResources()
        {
            initialRobot = new AdvancedRobot(new RobotControlPanel());
            emptyInstance = new OverlayGroup("Robot Holder");
            initialRobot.Load(emptyInstance);

            tutorialTitleMaterialis = new Materialis(
                Assets.Shaders.SelfIllum,
                Assets.Textures.MainMenu.Arcade.TextLearnRobots
                ).Retain();

            GameObject.Find("TXT_schoolTutorial").GetComponent<Renderer>().sharedMaterial = tutorialTitleMaterialis.Material;

            // The holder is disabled last, so the loaded robot stays hidden until UseInitialRobot
            // enables it.
            emptyInstance.Disable();
        }
    }
}
