/*
 * Opens the main menu directly in career mode with one binder showing. Load blanks the screen and
 * builds a MainMenuController. Once that controller is prepared, a chain prepares the career
 * controller, displays it for binder opening, fades the screen in and then opens the binder for
 * the target level. Load returns the controller straight away, before the chain finishes.
 * SaveGameState wraps the menu controller's state, so Load must have run first.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu
{
    public class CareerModeBinderDirectAccess : IMainMenuDirectAccess
    {
        private readonly CareerLevel targetLevel;
        private MainMenuController mainMenuController;

        public CareerModeBinderDirectAccess(CareerLevel targetLevel)
        {
            this.targetLevel = targetLevel;
        }

        public void Dispose()
        {
        }

        public MainMenuController Load()
        {
            Screen2.Blank();

            mainMenuController = new MainMenuController();
            mainMenuController.Prepare(
                delegate
                {
                    var careerController = mainMenuController.PrepareForDirectAccessToCareerMode();
                    // The binder action is fixed by the level passed to the constructor and is
                    // chosen before the chain starts.
                    var openBinderAction = GetOpenBinderAction(careerController, targetLevel);
                    
                    // After the career view is displayed, the chain waits 0.1 s and then fades in.
                    // It waits a further 0.7 s before opening the binder.
                    Start.With(careerController.Prepare)
                        .Then(careerController.DisplayForBinderOpen)
                        .Wait(0.1f)
                        .Then(Screen2.FadeIn)
                        .Wait(0.7f)
                        .Then(openBinderAction)
                        .Run();
                });

            return mainMenuController;
        }

        public SavedGameState SaveGameState()
        {
            // Throws a NullReferenceException if Load has not run, because mainMenuController is
            // only set there.
            return new SavedGameState { MainMenu = mainMenuController.SaveGameState() };
        }

        private static System.Action GetOpenBinderAction(CareerController careerController, CareerLevel level)
        {
            switch (level)
            {
                case CareerLevel.National:
                    return careerController.OpenNationalBinder;                  
                case CareerLevel.International:
                    return careerController.OpenInternationalBinder;                    
                // Any level other than National or International falls back to the club binder.
                default:
                    return careerController.OpenClubBinder;                    
            }
        }
    }
}
