/*
 * Opens the main menu directly at the table view. It blanks the screen and prepares the new
 * MainMenuController for table access. After a 0.1-second wait it displays the controller, without
 * going through the Prepare callback the other accessors use.
 */
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class MainMenuTableDirectAccess : IMainMenuDirectAccess
	{
		private MainMenuController mainMenuController;

		public void Dispose()
		{
		}

		public MainMenuController Load()
		{
			Screen2.Blank();
			mainMenuController = new MainMenuController();
			mainMenuController.PrepareForDirectAccessToTable();
			Wait.For(.1f).Then(mainMenuController.DisplayForDirectAccess);
			return mainMenuController;
		}

		public SavedGameState SaveGameState()
		{
			// No saved state is produced for this entry.
			return null;
		}
	}
}
