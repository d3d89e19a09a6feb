/*
 * Drives the tutorial main-menu scene: the first-run intro, the lessons menu, and the transition
 * back to the main menu. Display chains the privacy dialog, a camera flight to the table, the
 * table fold-down, the robot drop and name entry, and then shows the lessons menu. The Wait steps
 * pace each stage against its animation. The lessons screen is created and prepared in the
 * constructor and disposed with the view. The robot is built in OnLoadResources, so LoadResources
 * must run before Display or DisplayMenuAgain.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    using System;
    using System.Collections;
    using Extensions;
    using Match.Controllers;
    using Dalvitro.Unity.TTT.Models.Domain;
    using static Audio.Sfx;
    using Chains;
    using Interfaces.Ui;
    using MainMenu.Controllers.School;
    using Services;
    using UnityEngine;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Extensions;
    using Environment = Match.Controllers.Environment;
    using Vignette = TTT.Widgets.Vignette;

    public class TutorialMainMenuView : TutorialViewBase
    {
        private readonly IPlayer player;
        private readonly ILessons lessonsScreen;

        public TutorialMainMenuView(IPlayer player, Func<ILessons> createLessonScreen)
        {
            this.player = player;
            // The factory runs once here; the same lessons screen is reset and shown again each
            // time the menu is displayed.
            this.lessonsScreen = createLessonScreen();
            this.lessonsScreen.Prepare();
        }

        public void DisplayMenuAgain()
        {
            // Clearing the back button listener keeps an earlier back action from firing while the
            // menu is showing.
            this.Robot.PowerDown();
            this.BackButton.ClearClickListener();
            this.BackButton.Hide();
            this.lessonsScreen.Reset();
            // Input is enabled only after the lessons screen's display step finishes.
            Start.With(this.lessonsScreen.Display).Then(Context.Input.Enable).Run();
        }

        public void Display()
        {
            Vignette.Show();
            TTT.Widgets.Screen2.FadeIn();
            // Created before the chain starts and disposed inside the final step, once name entry
            // completes.
            var nameEntryScreen = new NameEntryScreen(this.player, this);
            Start.With(ShowPrivacyPolicyDialog).Then(this.FlyCameraDownToTheTable).Wait(2)
                 .Then(FoldDownTable).Wait(0.1f)
                 .Then(this.DropRobot).Wait(3.2f)
                 .Then(nameEntryScreen.Display).Then(
                     () =>
                     {
                         nameEntryScreen.Dispose();
                         this.DisplayMenuForFirstTime();
                     }).Run();
        }

        /// <summary>
        /// Reverses the intro: the robot leaves, the table folds up, and the camera and watch
        /// target return to the positions in data over 2.7 s before onComplete runs.
        /// </summary>
        public IEnumerator AnimateToMainMenu(ReturnToMainMenuData data, Action onComplete)
        {
            this.BackButton.Hide();
            this.Robot.PowerDown();
            this.Robot.AnimateOut();
            FoldUpTable();
            // StopAllTweens cancels any move still running on the camera, so it does not compete
            // with the 2.7 s return move.
            Camera.StopAllTweens().MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, data.CameraPosition, 2.7f);
            this.WatchMe.StopAllTweens().MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, data.WatchMePosition, 2.7f);
            yield return new WaitForSeconds(2.7f);
            onComplete();
        }

        public void FadeMusicUp()
        {
            MusicPlayer.Instance.PlayBackground();
        }

        private static void FoldDownTable()
        {
            // Plays the fold-down clip together with its sound effect; FoldUpTable plays no sound.
            Instances.MainMenu.Table.Animation["FoldDown"].Play();
            Effects.TableUnfold().Play();
        }

        private static void FoldUpTable()
        {
            Instances.MainMenu.Table.Animation["FoldUp"].Play();
        }

        public override void Dispose()
        {
            this.lessonsScreen.DisposeIfNotNull();
            base.Dispose();
        }

        private void DisplayMenuForFirstTime()
        {
            Effects.DramaticCamMove().Play();
            this.Robot.RotateHeadInY(1.6f, 0, 0);
            Camera.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, Environment.CameraAtTablePosition, 1.6f);
            this.WatchMe.MoveTo(null, iTween.EaseType.easeInOutQuad, null, null, Environment.WatchMeAtTablePosition, 1.6f);
            this.lessonsScreen.Reset();
            // Waiting 1.4 s lets most of the 1.6 s camera move finish before the menu appears.
            Start.Wait(1.4f).Then(this.lessonsScreen.Display).Then(Context.Input.Enable).Run();
        }

        private void DropRobot()
        {
            Effects.ItemsDropLand().Play(1.3f);
            this.Robot.AnimateIn();
        }

        private void FlyCameraDownToTheTable()
        {
            this.Robot.RotateHeadInY(0, 23, 0);
            this.Robot.RotateHeadInY(3, 349, 3);
            // The camera and the watch target follow separate paths: three points over 6 s for the
            // camera and two points over 5 s for the watch target.
            Camera.MoveTo(
                null,
                iTween.EaseType.easeInOutQuad,
                null,
                new Vector3[]
                    {
                        new Vector3(-6f, 2.5f, 2),
                        new Vector3(-3, 3.5f, -7),
                        new Vector3(1.13f, 3.5f, -0.741f)
                    },
                null,
                6);
            this.WatchMe.MoveTo(
                null,
                iTween.EaseType.easeInOutQuad,
                null,
                new Vector3[]
                    {
                        new Vector3(2, 3.7f, -1),
                        new Vector3(1.87f, 2.81f, 4.33f),
                    },
                null,
                5);
        }
        
        protected override void OnLoadResources()
        {
            this.Robot = new AdvancedRobot(new TutorialRobotControlPanel(), true, 1, false);
            this.Robot.Load(this.instance);
            // Places the robot at y = 10 before DropRobot animates it in.
            this.Robot.Position = this.Robot.Position.SetY(10);
            this.Robot.ForceOffScreenLoad(Camera);
        }

        public void DisplayContinuePanel()
        {
            this.lessonsScreen.DisplayContinue();
        }

        private static void ShowPrivacyPolicyDialog(Action onContinue)
        {
            // The dialog receives onContinue, so the chain in Display resumes only when the dialog
            // calls it.
            SL.Get<IScreenFactory>().CreatePrivacyPolicy(onContinue).PrepareAndDisplay();
        }
    }
}
