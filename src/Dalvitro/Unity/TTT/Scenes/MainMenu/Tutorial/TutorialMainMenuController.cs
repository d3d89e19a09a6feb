/*
 * Drives the tutorial lesson menu inside the main menu. The constructor builds the view and gives
 * it a factory for the lessons screen, with callbacks to leave or pick a lesson. Prepare loads the
 * view's resources before Display shows the menu, plus a continue panel once every lesson is done.
 * AnimateOutThenDispose animates the view back to the main menu, disposes this controller, then
 * may show a pending login dialog before finishing.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Controllers;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using System;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public class TutorialMainMenuController : TutorialControllerBase<TutorialMainMenuView>, IMainMenuChildController {
        private readonly Action<float> returnToMainMenu;

        public TutorialMainMenuController(IPlayer player, Action<float> returnToMainMenu)
        {
            this.returnToMainMenu = returnToMainMenu;
            // The factory runs each time the view asks for it, so every lessons screen is built
            // with the same two callbacks.
            view = new TutorialMainMenuView(player, () => SL.Get<IScreenFactory>().CreateLessons(ReturnToMainMenu, LessonRequested));
        }

        public void AnimateOutThenDispose(ReturnToMainMenuData data, Action onComplete)
        {
            view.AnimateToMainMenu(data, () => {
                Dispose();
                // A pending login dialog is shown after a 1.8 s wait and before onComplete, so the
                // caller's completion waits for it.
                if(GameService.Instance.HasLoginDialogPending) {
                    Chains.Start.Wait(1.8f).Then(GameService.Instance.DisplayLoginDialog).Then(onComplete).Run();
                } else {
                    onComplete();
                }
            }).Asynchronously();
        }

        public void Display()
        {
            Track.Screen(this);
            if(Data.Settings.Tutorial.HasCompletedAllLessons) {
                view.DisplayContinuePanel();
            }
            view.Display();
        }

        public void Prepare(Action onComplete)
        {
            // The 0.1 s wait runs after resources load and before onComplete.
            Chains.Start
                .With   (view.LoadResources)
                .Wait   (0.1f)
                .Then   (onComplete)
                .Run();
        }

        /// <summary>
        /// There is no saved state for this menu.
        /// </summary>
        public MainMenuGameState SaveGameState() => null;

        public void SelectTitle(Action onComplete) => onComplete();

        protected override void BackToLessonSelection()
        {
            if (Data.Settings.Tutorial.HasCompletedAllLessons) {
                view.DisplayContinuePanel();
            }
            view.DisplayMenuAgain();
        }

        private void ReturnToMainMenu()
        {
            // Input is disabled before the hand-back, and 0.7 is passed to the main menu's
            // callback.
            Context.Input.Disable();
            view.FadeMusicUp();
            returnToMainMenu(0.7f);
        }
    }
}
