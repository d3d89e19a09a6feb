/*
 * Loads the main menu in its default state. Load blanks the screen, creates a MainMenuController
 * and runs a chain that prepares it and then displays it, returning the controller at once.
 * SaveGameState needs Load to have run first, since controller is only set there.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu
{
    public class MainMenuDirectAccess : IMainMenuDirectAccess
    {
        private MainMenuController controller;

        public void Dispose()
        {
        }

        public MainMenuController Load()
        {
            Screen2.Blank();

            controller = new MainMenuController();

            Start.With(controller.Prepare)
                .Then(controller.Display)
                .Run();

            return controller;
        }

        public SavedGameState SaveGameState()
        {
            return new SavedGameState
            {
                MainMenu = controller.SaveGameState()
            };
        }
    }
}
