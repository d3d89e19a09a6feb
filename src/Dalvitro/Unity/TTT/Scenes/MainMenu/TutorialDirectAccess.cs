/*
 * Opens the main menu directly in the tutorial. Load first resets the profile name to
 * Config.DefaultName and sets the ambient and music volumes. It then blanks the screen and, once
 * the menu controller is prepared, prepares the tutorial and displays it 0.1 s later.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu
{
    public class TutorialDirectAccess : IMainMenuDirectAccess
    {
        public void Dispose()
        {
        }

        public MainMenuController Load()
        {
            Settings.Profile.Name = Config.DefaultName;
            Settings.Preferences.Ambient = .7f;
            Settings.Preferences.Music = .25f;

            Screen2.Blank();

            var controller = new MainMenuController();
            controller.Prepare(delegate {
                var tutorial = controller.PrepareForDirectAccessToTutorial();
                Start.With(tutorial.Prepare)
                    .Wait(.1f)
                    .Then(tutorial.Display)
                    .Run();
            });

            return controller;
        }

        public SavedGameState SaveGameState()
        {
            // Returns null rather than a SavedGameState, so callers get no main menu state from
            // this entry point.
            return null;
        }
    }
}
